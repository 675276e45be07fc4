/*
 * Produces mileage statistics totals for the session. It resolves the time window and enterprise
 * the same way as the listing request. Only when userid parses as a GUID does it hand off to the
 * count business layer and return that result as is. Otherwise it returns an empty result with
 * every count set to zero.
 */
using System;
using System.Data;
using Raldatro.GpsModel;
using Raldatro.GpsBasicsBll.Report;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.LocationService.Dtos.report;

namespace Raldatro.Application.Api.Report
{
    /// <summary>
    /// 里程统计分析统计
    /// </summary>
    [VerifyAuth(true)]
    public class strokeStatisCount : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.strokeStatisCount; }
        }
        protected override object HandleRequest()
        {
            StrokeStatisCountBll statisCountBLL = new StrokeStatisCountBll();
            DateTime beginTime;//起始时间
            DateTime endTime;//结束时间
            Guid enterprise_id;//公司ID
            string LoginType;//登录方式
            int LoginStatus;//用户类型或者企业类型
            string searchinput;//输入内容

            // With no beginTime, this defaults to today's local midnight for the session's time
            // zone, converted back to UTC.
            beginTime = string.IsNullOrEmpty(GetParameters("beginTime")) ? DateTime.UtcNow.AddHours(LogingSession.timeZone).Date.AddHours(-LogingSession.timeZone) : Extend.GetDateTime(GetParameters("beginTime"));
            endTime = string.IsNullOrEmpty(GetParameters("endTime")) ? DateTime.UtcNow : Extend.GetDateTime(GetParameters("endTime"));
            // Unlike userid, a bad enterprise_id is not caught: the Guid constructor throws.
            enterprise_id = new Guid(GetParameters("enterprise_id"));
            LoginType = LogingSession.LoginType.ToString();
            LoginStatus = string.IsNullOrEmpty(GetParameters("selectTarget")) ? 0 : Convert.ToInt32(GetParameters("selectTarget"));
            searchinput = GetParameters("searchinput");
            Guid reUserID = new Guid();
            // TryParse means a missing or malformed userid gives an empty reply rather than an
            // exception.
            if (!Guid.TryParse(GetParameters("userid"), out reUserID))
            {
                // In this reply, success is the string "true" and not a boolean.
                return new
                {
                    success = "true",
                    elementAmount = 0,
                    ppage = 0,
                    currentPage = 0,
                    pageCount = 0,
                    tableListCount = 0,
                    tableListIndex = 0,
                    rows = new object[0]
                };
            }
            return statisCountBLL.StrokeStatisCountList(beginTime, endTime, enterprise_id, reUserID, LogingSession.timeZone);
        }
    }
}
