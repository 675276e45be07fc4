/*
 * Returns a paged report of main/sub-device alarm points for a customer. It parses custid, the
 * time bounds, type, map type and paging, then calls MortgagePointRecordBll.GetSubmachineAlarm
 * with the session's time zone and language and wraps the result in a success response.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Report;
using System;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api.Report
{
    ///<summary>查询车辆主副机报警点报表</summary>
    [VerifyAuth(true)]
    public class AppGetSubmachineAlarm : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.AppGetSubmachineAlarm; }
        }

        protected override object HandleRequest()
        {
            string beginTime = GetParameters("beginTime");
            string endTime = GetParameters("endTime");
            // custid and type are required, since Guid.Parse and int.Parse throw on empty text;
            // the paging parameters fall back to 15 rows and page 1.
            Guid custid = Guid.Parse(GetParameters("custid"));
            int pageSize = string.IsNullOrEmpty(GetParameters("ppage")) ? 15 : int.Parse(GetParameters("ppage"));
            int pageIndex = string.IsNullOrEmpty(GetParameters("currentPage")) ? 1 : int.Parse(GetParameters("currentPage"));
            int count = string.IsNullOrEmpty(GetParameters("total")) ? 0 : int.Parse(GetParameters("total"));
            int type = int.Parse(GetParameters("type"));
            string mapType = GetParameters("mapType");
            Guid userid = string.IsNullOrEmpty(GetParameters("userid")) ? Guid.Empty : Guid.Parse(GetParameters("userid"));
            return Response.Success(new MortgagePointRecordBll().GetSubmachineAlarm(custid, pageIndex, pageSize, Extend.GetDateTime(beginTime), Extend.GetDateTime(endTime), type, LogingSession.timeZone, out count, LogingSession.language, userid, mapType));
        }
    }
}
