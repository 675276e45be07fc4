/*
 * Returns one user's stay details for a time range. It calls the report layer's
 * StayDetail.GetStayDetailList with the session's language and time zone and an optional map type.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Advertisings;
using Raldatro.LocationService.Dtos.report;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 停留明细
    /// </summary>
    [VerifyAuth(true)]
    public class StayDetail : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.StayDetail; }
        }

        protected override object HandleRequest()
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUser, Guid> GpsUserRepository = repositoryFactory.CreateGpsUser();

            Raldatro.GpsBasicsBll.Report.StayDetail _StayDetail = new Raldatro.GpsBasicsBll.Report.StayDetail();

            DateTime beginTime = Extend.GetDateTime(GetParameters("beginTime"));
            DateTime endTime = Extend.GetDateTime(GetParameters("endTime"));
            Guid userid = Guid.Empty;
            // An absent, malformed or empty userid returns an empty list before the user is
            // loaded.
            if (!Guid.TryParse(GetParameters("userid"), out userid) || userid == Guid.Empty) return new List<TravelDto>();
            string language = LogingSession.language;
            double timeZone = (double)LogingSession.timeZone;
            // The report covers the user named in the request, while the language and time zone
            // come from the logged-in session.
            GpsUser user = GpsUserRepository.Load(userid);
            // mapType is passed as "" when it is absent.
            string mapType = string.IsNullOrEmpty(GetParameters("mapType")) ? "" : GetParameters("mapType");
            return _StayDetail.GetStayDetailList(beginTime, endTime, user, language, timeZone, mapType);
        }
    }
}
