/*
 * Builds the mileage statistics listing. It resolves the time window, enterprise and user from
 * request parameters and session state, fetches the list from the stroke statistics business
 * layer, and returns the list together with the requested paging values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Raldatro.GpsModel;
using Raldatro.GpsBasicsBll.Report;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.LocationService.Dtos.report;

namespace Raldatro.Application.Api.Report
{
    /// <summary>
    /// 里程统计分析
    /// </summary>
    [VerifyAuth(true)]
    public class strokeStatis : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.strokeStatis; }
        }
        protected override object HandleRequest()
        {
            StrokeStatisBll ssBLL = new StrokeStatisBll();
            DateTime beginTime;//起始时间
            DateTime endTime;//结束时间
            Guid enterprise_id;//公司ID
            string LoginType;//登录方式
            int LoginStatus;//用户类型或者企业类型
            Guid userid;//登录用户或者企业ID
            int ppage;//显示数
            int currentPage;//当前页码

            List<StrokeStatisDto> slist;

            // With no beginTime, this defaults to the start of today in the session's time zone,
            // expressed in UTC. Example: at 20:00 UTC with timeZone 8, local time is 04:00 the
            // next day; Date gives local midnight, and subtracting 8 hours gives 16:00 UTC on the
            // current UTC day.
            beginTime = string.IsNullOrEmpty(GetParameters("beginTime")) ? DateTime.UtcNow.AddHours(LogingSession.timeZone).Date.AddHours(-LogingSession.timeZone) : Extend.GetDateTime(GetParameters("beginTime"));
            // With no endTime, the window runs up to the current UTC instant.
            endTime = string.IsNullOrEmpty(GetParameters("endTime")) ? DateTime.UtcNow : Extend.GetDateTime(GetParameters("endTime"));
            // The Guid constructor throws if enterprise_id is missing or not a GUID.
            enterprise_id = new Guid(GetParameters("enterprise_id"));
            LoginType = LogingSession.LoginType.ToString();
            LoginStatus = int.Parse(string.IsNullOrEmpty(GetParameters("selectTarget")) ? "0" : GetParameters("selectTarget"));
            userid = new Guid(GetParameters("userid"));
            // For a USER login the enterprise id replaces the user id, so the userid parameter
            // then only has to parse.
            if (LoginType == "USER")
            {
                userid = enterprise_id;
            }
            // Paging defaults to 10 rows per page and page 1.
            ppage = string.IsNullOrEmpty(GetParameters("ppage")) ? 10 : Convert.ToInt32(GetParameters("ppage"));
            currentPage = string.IsNullOrEmpty(GetParameters("currentPage")) ? 1 : Convert.ToInt32(GetParameters("currentPage"));
            slist = ssBLL.StrokeStatisList(LoginType, beginTime, endTime, enterprise_id, userid, LogingSession.timeZone);
            // elementAmount is the size of the returned list.
            return new
            {
                success =true,
                elementAmount = slist.Count(),
                pageSize = ppage,
                currentPage = currentPage,
                rows = slist.ToArray()
            };
        }
    }
}
