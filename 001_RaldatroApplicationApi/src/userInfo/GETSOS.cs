/*
 * Fetches the SOS phone numbers for the user named by user_id and returns them as a success, or a
 * 500 failure when nothing comes back. Authentication and a device-id check on user_id are
 * declared by the attributes.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Dtos.UserInfo;
using System;
using System.Web;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 获取SOS号码
    /// </summary>
    [VerifyAttribute.VerifyAuth]
    [VerifyAttribute.VerifyDeviceIdOperation("user_id")]
    public class GETSOS : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GETSOS; }
        }

        protected override object HandleRequest()
        {
            GETSOSBll getSOSBll = new GETSOSBll();
            var id = LogingSession.id;
            // Throws unless user_id parses as a GUID.
            var user_id = new Guid(GetParameters("user_id"));
            SOSTelDto result = getSOSBll.GETSOS(id, user_id);

            // Only a null result counts as failure.
            if (result != null)
                return Response.Success("", result);
            else
                return Response.Fail("", 500);
        }
    }
}
