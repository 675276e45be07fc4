/*
 * Removes one device authorization for a customer: macid and the custid Guid go to
 * AuthorizeBll.Cancel, and a non-OK ApiErrDto is returned with its numeric value as the failure
 * code.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;
using System;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 取消授权
    /// </summary>
    [VerifyAuth(true)]
    public class CancelAuthorize : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.CancelAuthorize; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            // Guid.Parse throws if custid is missing or malformed.
            Guid custid = Guid.Parse(GetParameters("custid"));
            var result = new AuthorizeBll().Cancel(macid, custid);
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
