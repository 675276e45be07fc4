/*
 * Sends a navigation target position for a device without requiring login. It passes macid,
 * coordinates, map type and language to SendPositionBll and reports failure code 500 when that
 * call returns false.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.WeiXin;
using Newtonsoft.Json.Linq;
using System;

namespace Raldatro.Application.Api.WeiXing
{
    /// <summary>
    /// 发送导航位置，微信导航页面使用
    /// </summary>
    [VerifyAuth(false)]
    public class SendNavigationPosition : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.SendNavigationPosition;
            }
        }

        protected override object HandleRequest()
        {
            SendPositionBll sendPositionBll = new SendPositionBll();
            String mapType = GetParameters("mapType");
            // lat and lon are required and are parsed with the server's current culture; a missing
            // or malformed value makes Double.Parse throw.
            Double lat = Double.Parse(GetParameters("lat"));
            Double lon = Double.Parse(GetParameters("lon"));
            String language = GetParameters("language");
            String macid = GetParameters("macid");
            if (sendPositionBll.SendNavigationPosition(macid, lat, lon, mapType, language))
                return Response.Success("");
            else return Response.Fail("", 500);
        }
    }
}
