/*
 * Returns trajectories of vehicles over a speed threshold. All five parameters are required and
 * parsed without defaults, then passed with the session language to
 * GetOverspeedTrajectoryListBll.GetList.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Report;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api.Report
{
    ///<summary>超速车辆轨迹列表</summary>
    [VerifyAuth(true)]
    public class GetOverspeedTrajectoryList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetOverspeedTrajectoryList; }
        }

        protected override object HandleRequest()
        {
            DateTime beginTime = Extend.GetDateTime(GetParameters("beginTime"));
            DateTime endTime = Extend.GetDateTime(GetParameters("endTime"));
            Guid userId = Guid.Parse(GetParameters("userid"));
            // speedLt is parsed as a double and trajectoryInterval as an int; either throws on
            // empty or non-numeric text, as does a malformed userid.
            double speedLt = double.Parse(GetParameters("speedLt"));
            int trajectoryInterval = int.Parse(GetParameters("trajectoryInterval"));
            return Response.Success("", new GetOverspeedTrajectoryListBll().GetList(beginTime, endTime, userId, speedLt, trajectoryInterval, LogingSession.language));
        }
    }
}
