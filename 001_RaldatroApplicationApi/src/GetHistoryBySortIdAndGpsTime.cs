/*
 * Returns track records for a sort id over one local day. The requested date is turned into a UTC
 * window using the session time zone in hours. GetHistoryBySortIdAndGpsTimeBll.GetTracksBysortId
 * then queries that window.
 */
using Raldatro.Framework.Log;
using Raldatro.LocationService.Dtos.GetTracksDtos;
using Raldatro.LocationService.Dtos.TracksDtos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 通过产品线编号和产品的配置的时间区间查询
    /// </summary>
    [Raldatro.Application.Api.VerifyAttribute.VerifyAuth(true)]
    public class GetHistoryBySortIdAndGpsTime : ResponseOutput
    {
        /// <summary>
        /// method name
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetHistoryBySortIdAndGpsTime;
            }
        }

        /// <summary>
        /// Handle Request
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            GpsBasicsBll.GetGpsTracks.GetHistoryBySortIdAndGpsTimeBll gettrackingBll = new GpsBasicsBll.GetGpsTracks.GetHistoryBySortIdAndGpsTimeBll();
            Guid SortyId = new Guid(GetParameters("sortyId"));
            DateTime today = DateTime.Parse(GetParameters("today"));
            DateTime StartTime, EndTime;
            // Example: today is day D and timeZone is 8. StartTime is local midnight minus 8
            // hours, which is 16:00 on D-1. EndTime is the next midnight minus 8 hours and one
            // more hour, which is 15:00 on D.
            StartTime = today.Date.AddHours(-LogingSession.timeZone);
            EndTime = today.Date.AddDays(1).AddHours(-LogingSession.timeZone).AddHours(-1);
            // The computed window is written to the log at error level on every request.
            Logger.ErrorFormat("开始时间[{0}],结束时间[{1}],上传时间[{2}]", StartTime, EndTime, today);


            List<TracksMilDto> tracksmils = gettrackingBll.GetTracksBysortId(SortyId, StartTime, EndTime);

            // A null list is a 500 failure, while an empty list succeeds with an empty array.
            if (tracksmils != null)
                return Response.Success("", tracksmils.ToArray());
            else
                return Response.Fail("", 500);


        }
    }
}
