/*
 * Returns a page of safety file records for one customer within a time range and an optional
 * keyword, through SafetyFileBll.SafetyFileList.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll;
using System;
using System.Web;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api.OtherConfig
{
    [VerifyAuth(true)]
    public class SafetyFileList:ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SafetyFileList; }
        }
        protected override object HandleRequest()
        {
           
            int page = int.Parse(this.GetParameters("page"));
            int limit = int.Parse(this.GetParameters("limit"));
            // With neither time given, the window is the last six days up to now in UTC. For
            // example, a call at 12:00 UTC on day 10 covers 12:00 UTC on day 4 through 12:00 UTC
            // on day 10.
            DateTime startTime = string.IsNullOrEmpty(this.GetParameters("startTime")) ? DateTime.UtcNow.AddDays(-6) : this.GetParameters("startTime").GetDateTime();
            DateTime endTime = string.IsNullOrEmpty(this.GetParameters("endTime")) ? DateTime.UtcNow : this.GetParameters("endTime").GetDateTime(); 
            string keyword = string.IsNullOrEmpty(this.GetParameters("searchInput")) ? "" : this.GetParameters("searchInput");
            // Without custid, the logged-in account's id is used. The keyword is trimmed before
            // the query.
            Guid custid = string.IsNullOrEmpty(this.GetParameters("custid")) ? LogingSession.id : Guid.Parse(this.GetParameters("custid"));
           
            return Raldatro.Application.Api.Response.Success(new SafetyFileBll().SafetyFileList(page, limit,
            startTime, endTime, keyword.Trim(), custid));
        }
    }
}
