/*
 * Builds the parking statistics for one user. The user is loaded through the repository factory
 * from the service locator, and StayDetail.GetStayDetailList receives the time range, that user,
 * the session language and time zone, and the requested map type.
 */
using System;
using System.Collections.Generic;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.Report;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.report;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api.Report
{
    ///<summary>停车统计</summary>
    [VerifyAuth(true)]
    public class StayDetailTwo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.StayDetailTwo; }
        }

        protected override object HandleRequest()
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateGpsUser();
            var stayDetail = new Raldatro.GpsBasicsBll.Report.StayDetail();
            DateTime beginTime = Extend.GetDateTime(GetParameters("beginTime"));
            DateTime endTime = Extend.GetDateTime(GetParameters("endTime"));
            Guid userid = Guid.Empty;
            // A missing, malformed or empty userid returns an empty TravelDto list directly,
            // without Response.Success.
            if (!Guid.TryParse(GetParameters("userid"), out userid)||userid == Guid.Empty)
                return new List<TravelDto>();
            
            // The variable maptype holds the session language, while mapType below holds the
            // request's map type; both are passed, in that order.
            string maptype = LogingSession.language;
            double timeZone = LogingSession.timeZone;
            var user = repository.Load(userid);

            string mapType = string.IsNullOrEmpty(GetParameters("mapType")) ? "" : GetParameters("mapType");
            var stayDetailList = stayDetail.GetStayDetailList(beginTime, endTime, user, maptype, timeZone, mapType);
            return Response.Success("",stayDetailList);
        }
    }
}
