/*
 * Lists the records computed by the report layer's RunIndex.ListRunIndex for one user and a time
 * range. It passes the session's time zone and a showZeroMil flag.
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
    /// 我的设备跑合记录
    /// </summary>
    [VerifyAuth(true)]
    public class RunIndex : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.RunIndex; }
        }
        
        protected override object HandleRequest()
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUser, Guid> GpsUserRepository = repositoryFactory.CreateGpsUser();

            Raldatro.GpsBasicsBll.Report.RunIndex _RunIndex = new Raldatro.GpsBasicsBll.Report.RunIndex();

            DateTime beginTime = Extend.GetDateTime(GetParameters("beginTime"));
            DateTime endTime = Extend.GetDateTime(GetParameters("endTime"));
            Guid userid = Guid.Empty;
            // A missing, malformed or empty userid ends the request with an empty list, which
            // Output serializes as a JSON array, before any user lookup.
            if (!Guid.TryParse(GetParameters("userid"), out userid) || userid == Guid.Empty) return new List<OperationOverviewDto>();
            double timeZone = LogingSession.timeZone;
            string language = LogingSession.language;
            // The report is built for the user named in the userid parameter. The logged-in
            // session only supplies the time zone.
            GpsUser user = GpsUserRepository.Load(userid);
            bool showZeroMil;
            // showZeroMil defaults to true when it is absent or is not "true" or "false"
            // (bool.TryParse ignores case).
            if (!bool.TryParse(GetParameters("showZeroMil"), out showZeroMil))
            {
                showZeroMil = true;
            }
            return _RunIndex.ListRunIndex(beginTime,endTime,user,timeZone,showZeroMil);
        }
    }
}
