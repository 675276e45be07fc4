/*
 * Produces the speeding detail list for one user over a time range. The user record is loaded
 * through the repository factory taken from ServiceLocator, then the report business class
 * computes the list in the session time zone. Both outcomes are returned as raw lists, not wrapped
 * by Response.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Raldatro.GpsModel;
using Raldatro.GpsBasicsBll.Report;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.LocationService.Dtos.report;

namespace Raldatro.Application.Api.Report
{
    /// <summary>
    /// 超速详情
    /// </summary>
    [VerifyAuth(true)]
    public class OutSpeedDetail : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.OutSpeedDetail; }
        }

        protected override object HandleRequest()
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repos = factory.CreateGpsUser();


            Raldatro.GpsBasicsBll.Report.OutSpeedDetail bll = new Raldatro.GpsBasicsBll.Report.OutSpeedDetail();
            var beginTime = Extend.GetDateTime(GetParameters("beginTime"));
            var endTime = Extend.GetDateTime(GetParameters("endTime"));
            Guid userId=Guid.Empty;
            // A userid that fails to parse, or that parses to Guid.Empty, returns an empty list,
            // so the repository is never asked to load it.
            if (!(Guid.TryParse(GetParameters("userid"),out userId) && userId != Guid.Empty))
                return new List<SpeedingDto>();
            string language = LogingSession.language;
            double timeZone = LogingSession.timeZone;
            GpsUser gpsUser =repos.Load(userId);

            return bll.GetOutSpeedDetailList(beginTime, endTime, gpsUser, timeZone);
        }
    }
}
