/*
 * Returns a device's recorded track points for a time window. It reads the device id, language,
 * map type and start and end times from the request, passes them with a fixed interval to the
 * track business layer, and wraps the resulting list in a success or failure response.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.GpsTracks;
using Raldatro.GpsBasicsBll.Report;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Dtos.TracksDtos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.Application.Api.GpsTracks
{
    /// <summary>
    /// 获取历史轨迹信息
    /// </summary>
    [VerifyAuth(true)]
    [VerifyDeviceOperation("macid")]
    public class GetGpsTracksInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetGpsTracksInfo; }
        }
        protected override object HandleRequest()
        {
            GetGpsTracksInfoBll tracksBll = new GetGpsTracksInfoBll();
            string macid = GetParameters("macid");
            string language =GetParameters("language");
            string mapType = GetParameters("mapType");
            // A time that DateTime.Parse can't read throws here, before the business layer is
            // queried.
            DateTime starTime =DateTime.Parse(GetParameters("starTime"));
            DateTime endTime = DateTime.Parse(GetParameters("endTime")); 
            // The interval is fixed in code and is not taken from the request.
            const int dataIntervalTime = 1000;
            List<GpsTracksDtoInfo> listInfo = tracksBll.GetGpsTracksInfo(macid, language, mapType, starTime, endTime, dataIntervalTime);

            // Only a null result fails; an empty list still succeeds, with an empty array.
            if (listInfo != null)
                return Response.Success("", listInfo.ToArray());
            else
                return Response.Fail("", 500);
        }
    }
}
