/*
 * Fetches the power supply and battery voltage readings for a device by macid, returning them as a
 * success or a 500 failure when the lookup is null.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Dtos.UserInfo;
using System.Web;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 电源和电池
    /// </summary>
    [VerifyAttribute.VerifyAuth]
    public class GetPowerVAndBetteryV : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetPowerVAndBetteryV; }
        }

        protected override object HandleRequest()
        {
            GetPowerVAndBetteryVBll userhandle = new GetPowerVAndBetteryVBll();
            var macid = GetParameters("macid");
            // Null from the business layer is the only failure case.
            GetPowerVAndBetteryVDto userinfo = userhandle.GetPowerVAndBetteryV(macid);
            if (userinfo != null)
                return Response.Success("", userinfo);
            else
                return Response.Fail("", 500);
        }
    }
}
