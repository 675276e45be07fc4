/*
 * Returns a stored password record for a target user to the logged-in caller, or a 500 failure
 * when there is none. The class attributes declare an authentication check and a device-id check
 * tied to the user_id request parameter.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Dtos.UserInfo;
using System;
using System.Web;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 获拔打机密码
    /// </summary>
    [VerifyAttribute.VerifyAuth]
    [VerifyAttribute.VerifyDeviceIdOperation("user_id")]
    public class GETJAMMERPWD : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GETJAMMERPWD; }
        }

        protected override object HandleRequest()
        {
            GETJAMMERPWDBll getJammerBll = new GETJAMMERPWDBll();
            // new Guid throws if user_id is not a valid GUID string, so a malformed id fails here
            // before the business layer is called.
            var user_id = new Guid(GetParameters("user_id"));
            var id = LogingSession.id;
            GETJAMMERPWDDto result = getJammerBll.GETJAMMERPWD(id, user_id);
            // A null DTO is the only failure signal from GETJAMMERPWD; it becomes a 500 with an
            // empty message.
            if (result != null)
                return Response.Success("", result);
            else
                return Response.Fail("", 500);
        }
    }
}
