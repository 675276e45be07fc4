/*
 * Grants authorization on one or more devices to an account. The comma-separated macids and the
 * account name go to AuthorizeBll.AddAuthorize, and a non-OK result is returned with its enum
 * value as the code.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;
using System;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 增加一个授权
    /// </summary>
    [VerifyAuth(true)]
    public class AddNewAuthorize : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.AddNewAuthorize; }
        }

        protected override object HandleRequest()
        {
            // Empty pieces are kept, so "a,,b" passes three entries, including "".
            string[] macids = GetParameters("macids").Split(new char[] { ',' });
            string account = GetParameters("account");
            var result = new AuthorizeBll().AddAuthorize(macids, account);
            if (result != ApiErrDto.OK)
            {
                return Response.Fail("", (int)result);
            }
            else
            {
                return Response.Success("");
            }
        }
    }
}
