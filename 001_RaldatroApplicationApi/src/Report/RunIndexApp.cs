/*
 * Builds the driving statistics overview for one user. It loads the user through the repository
 * factory obtained from the service locator, parses the time range and the showZeroMil flag, and
 * hands them with the session time zone to RunIndex.ListRunIndex.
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
    ///<summary>行驶统计总览</summary>
    [VerifyAuth(true)]
    public class RunIndexApp : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.RunIndexApp; }
        }

        protected override object HandleRequest()
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateGpsUser();
            var runIndex = new Raldatro.GpsBasicsBll.Report.RunIndex();
            DateTime beginTime = Extend.GetDateTime(GetParameters("beginTime"));
            DateTime endTime = Extend.GetDateTime(GetParameters("endTime"));
            Guid userid = Guid.Empty;
            double lgTimeZone = LogingSession.timeZone;
            // A missing, malformed or empty userid returns an empty OperationOverviewDto list
            // directly, without Response.Success.
            if (!Guid.TryParse(GetParameters("userid"), out userid) ||userid == Guid.Empty)
                return new List<OperationOverviewDto>();
           
            var user = repository.Load(userid);
            bool showZeroMil = true;
            // bool.TryParse sets the flag to false on failure, so it is set back to true; the flag
            // stays true unless the parameter parses as "true" or "false".
            if (!bool.TryParse(GetParameters("showZeroMil"), out showZeroMil))
            {
                showZeroMil = true;
            }
            
            return Response.Success("", runIndex.ListRunIndex(beginTime, endTime, user,lgTimeZone,showZeroMil));
        }
    }
}
