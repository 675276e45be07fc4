/*
 * Looks up a device's user details by macid and returns them as a success, or a 500 failure when
 * the lookup yields null.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Dtos.GpsUserDto;
using System.Web;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 获取用户详情
    /// </summary>
    [VerifyAttribute.VerifyAuth]
    public class GetGpsUserByMacId : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetGpsUserByMacId; }
        }

        protected override object HandleRequest()
        {
            GetGpsUserByMacIdBll gpsuserinfo = new GetGpsUserByMacIdBll();
            var macid = GetParameters("macid");

            // Passes the session's time zone so that the business layer can localise time values
            // in the returned details.
            var userInfo = gpsuserinfo.GetGpsUsrt(macid, LogingSession.timeZone);
            if (userInfo != null)
                return Response.Success(userInfo);
            else
                return Response.Fail("", 500);
        }
    }
}
