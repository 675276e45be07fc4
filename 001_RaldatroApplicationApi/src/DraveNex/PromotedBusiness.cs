/*
 * Sends a username and the session user to AssistApiBll.PromotedBusiness and turns the returned
 * ErrMessgeDto value into the response code.
 */
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
using System;

namespace Raldatro.Application.Api.DraveNex
{
    [VerifyAuth(true)]
    public class PromotedBusiness : ResponseOutput
    {
        /// <summary>
        /// 接口方法
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.PromotedBusiness;
            }
        }

        /// <summary>
        /// 业务方法
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            string username = GetParameters("UserName");
            // The acting user comes from the session, so the request only names the target
            // username.
            Guid pUser = LogingSession.id;
            ErrMessgeDto errorNumber = new AssistApiBll().PromotedBusiness(username,pUser);
            // 200 means success; any other value is returned unchanged as the fail code with an
            // empty message.
            if ((int)errorNumber == 200)
            {
                return Response.Success("");
            }
            else
            {
                return Response.Fail("", (int)errorNumber);
            }
        }
    }
}
