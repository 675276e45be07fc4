/*
 * Returns either a per-person daily record count table or its export data for one customer, chosen
 * by the api parameter. Type, date range, customer id and plate number are parsed before the
 * switch, so both branches share the same validation. An unrecognised api value falls through to a
 * 500 failure.
 */
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.GpsModel.Reports;
using Raldatro.LocationService.Infrastructure;
using System;
namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 获取人日志统计表
    /// </summary>
    [VerifyAuth(true)]
    public class Brand4GetDailyCount : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.Brand4GetDailyCount; }
        }

        protected override object HandleRequest()
        {
            string api = string.IsNullOrEmpty(GetParameters("api")) ? "" : GetParameters("api");
            DailyEnum T = 0;
            // Because this check runs before the switch, an invalid type yields TypeErr even when
            // the api value is unknown.
            if (!Enum.TryParse(GetParameters("type"), out T)) return Response.Fail("TypeErr", 500);
            var beginTime = GetParameters("beginTime").GetDateTime();
            var endTime = GetParameters("endTime").GetDateTime();
            // Guid.Parse throws on a missing or malformed custid, so neither branch runs.
            var custid = Guid.Parse(GetParameters("custid"));
            var plateNumber = string.IsNullOrEmpty(GetParameters("plateNumber")) ? "" : GetParameters("plateNumber");
            switch (api)
            {
                //人员列表
                case "":
                    var dto = new Brand4SServerBll().GetDailyCount(custid, T, beginTime, endTime, plateNumber);
                    return Response.Success("", dto);
                // This branch uses the same five filters as the list case but calls
                // ExportDailyCount instead.
                case "ExportDailyCount":
                    var dic = new Brand4SServerBll().ExportDailyCount(custid, T, beginTime, endTime,plateNumber);
                    return Response.Success("", dic);
            }
            return Response.Fail("", 500);
        }
    }
}
