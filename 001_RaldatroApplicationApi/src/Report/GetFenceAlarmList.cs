/*
 * Returns fence alarm details for a customer, filtered by fence type, name, status, time range and
 * an optional user, as supplied by PolygonFenceReportBll.GetList.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.PolygonFence;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api.Report
{
    ///<summary>围栏报警明细</summary>
    [VerifyAuth(true)]
    public class GetFenceAlarmList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetFenceAlarmList; }
        }

        protected override object HandleRequest()
        {
            Guid custId = Guid.Parse(GetParameters("custid"));
            int fenceType = int.Parse(GetParameters("FenceType"));
            string fenceName = GetParameters("FenceName");
            // An empty FenceStatus becomes -1, which is passed on when no status is given;
            // Convert.ToInt32 throws on non-numeric text.
            int fenceStatus = string.IsNullOrEmpty(GetParameters("FenceStatus")) ? -1 : Convert.ToInt32(GetParameters("FenceStatus"));
            DateTime beginTime = Extend.GetDateTime(GetParameters("beginTime"));
            DateTime endTime = Extend.GetDateTime(GetParameters("endTime"));
            // An empty userid is passed as Guid.Empty.
            Guid userId = string.IsNullOrEmpty(GetParameters("userid")) ? Guid.Empty : Guid.Parse(GetParameters("userid"));
            return Response.Success("",new PolygonFenceReportBll().GetList(custId, fenceType, fenceName, fenceStatus, beginTime, endTime, userId));
        }
    }
}
