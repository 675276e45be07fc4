/*
 * Sends a position tied to a share id through SendPositionBll without requiring login. It follows
 * the same steps as the navigation variant but keys the call by shareId instead of a device id.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.WeiXin;
using Newtonsoft.Json.Linq;
using System;

namespace Raldatro.Application.Api.WeiXing
{
     [VerifyAuth(false)]
    public class SendPosition : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.SendPosition;
            }
        }

        protected override object HandleRequest()
        {
            SendPositionBll sendPositionBll = new SendPositionBll();
            String mapType = GetParameters("mapType");
            Double lat = Double.Parse(GetParameters("lat"));
            Double lon = Double.Parse(GetParameters("lon"));
            String language = GetParameters("language");
            // shareId must be a valid Guid or the constructor throws, and lat and lon must parse
            // as numbers.
            Guid shareId = new Guid(GetParameters("shareId"));
            if (sendPositionBll.SendPosition(shareId, lat, lon, mapType, language))
                return Response.Success("");
            else return Response.Fail("", 500);
        }
    }
}
