/*
 * Checks a Macid against a login id through BabyInfo.validateMacid and maps its status code. 200
 * becomes success, and anything else becomes a 500 failure.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using System;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 验证macid
    /// </summary>
    [Raldatro.Application.Api.VerifyAttribute.VerifyAuth(true)]
    public class ValidateMacid : ResponseOutput
    {
        /// <summary>
        /// method name
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.ValidateMacid;
            }
        }

        /// <summary>
        /// Handle Request
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            // The login id comes from the login_id parameter, not the session. new Guid throws
            // FormatException if the value is not a valid GUID.
            Guid LogiID = new Guid(GetParameters("login_id"));
            var Macid = GetParameters("Macid");
            BabyInfo t_bll = new BabyInfo();
            var res = t_bll.validateMacid(Macid, LogiID);
            if (res == 200)
            {
                return Response.Success("");
            }
            else
            {
                // The specific code from validateMacid is not passed on, unlike BindingMacid,
                // which relays it.
                return Response.Fail("", 500);
            }
        }
    }
}
