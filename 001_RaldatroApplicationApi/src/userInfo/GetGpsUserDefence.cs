/*
 * Reads the arm/disarm state for a device by macid and returns it as a success, or a 500 failure
 * when nothing is found. The map type and language come straight from the request and are handed
 * through unchanged.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Dtos.GpsUserDto;
using System.Web;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 获取布防/撤防信息
    /// </summary>
    [VerifyAttribute.VerifyAuth]
    public class GetGpsUserDefence : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetGpsUserDefence; }
        }

        protected override object HandleRequest()
        {
            GetGpsUserDefenceBll gpsuser = new GetGpsUserDefenceBll();
            var macid = GetParameters("macid");
            var language = GetParameters("language");
            var mapType = GetParameters("mapType");

            // Note the argument order: mapType comes before language here, the reverse of the
            // order in which they are read.
            var gpsuserinfo = gpsuser.GetGpsUserDefence(macid, mapType, language);
            if (gpsuserinfo != null)
                return Response.Success(gpsuserinfo);
            else
                return Response.Fail("", 500);
        }
    }
}
