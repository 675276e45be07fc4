/*
 * Dispatches vehicle query sub-operations chosen by the w parameter: stop records, ignition
 * records and mileage statistics. Each branch checks the time window and the device id through
 * QueryApiBll. The first failed check returns its description and code. Only after both checks
 * pass does the branch call the matching query with the logged-in session. A missing or unknown w
 * and any exception thrown inside the switch both end in failure code 50019, and the exception is
 * logged first.
 */
using Raldatro.GpsBasicsBll.Iot;
using static Raldatro.LocationService.Dtos.Iot.QueryApiDto;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Web;
using Raldatro.Framework.Log;

namespace Raldatro.Application.Api.Iot
{
    [VerifyAuth(true)]
    [VerifyExperience(true)]
    public class QueryApi : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.QueryApi; }
        }

        protected override object HandleRequest()
        {
            //获取需要操作接口的Api名称，例子：http://127.0.0.1/Apis/?method=web.ws.apis&token=23131231&format=json&w=permission.user.add
            string api = string.IsNullOrEmpty(GetParameters("w")) ? "Nothing" : GetParameters("w");
            QueryApiBll queryApiBll = new QueryApiBll();
            try
            {
                // A missing w was turned into "Nothing" above, which matches no case and falls to
                // the default.
                switch (api)
                {
                    case "ParkRecord":  //停留记录查询
                        string macidPk = GetParameters("macid");
                        string goodMapTypePk = string.IsNullOrEmpty(GetParameters("mapType")) ? "" : GetParameters("mapType");
                        // An empty minute means 0, and a non-numeric one makes int.Parse throw,
                        // which the catch turns into code 50019.
                        int minute = string.IsNullOrEmpty(GetParameters("minute")) ? 0 : int.Parse(GetParameters("minute"));
                        // Every branch passes the same third argument, 32, to CheckTime together
                        // with the raw start and end strings.
                        DY_CheckTime timePk = queryApiBll.CheckTime(GetParameters("startTime"), GetParameters("endTime"), 32);
                        if (!timePk.success) return Raldatro.Application.Api.Response.Fail(timePk.errorDescribe, timePk.errorCode);
                        // ParkRecord checks the time before the macid, while the other two
                        // branches check the macid first. When both are bad, the reported error
                        // therefore differs by branch.
                        DY_CheckMacidDto outMacidPk = queryApiBll.CheckMacid(macidPk, LogingSession);
                        if (!outMacidPk.success) return Response.Fail(outMacidPk.errorDescribe, outMacidPk.errorCode);
                        return Raldatro.Application.Api.Response.Success(queryApiBll.ParkRecord(macidPk, timePk.startTime, timePk.endTime, LogingSession, goodMapTypePk, minute));

                    case "ACCRecord":  //点火记录查询
                        string macidAcc = GetParameters("macid");
                        DY_CheckMacidDto outMacidAcc = queryApiBll.CheckMacid(macidAcc, LogingSession);
                        if (!outMacidAcc.success) return Response.Fail(outMacidAcc.errorDescribe, outMacidAcc.errorCode);
                        DY_CheckTime timeAcc = queryApiBll.CheckTime(GetParameters("startTime"), GetParameters("endTime"), 32);
                        if (!timeAcc.success) return Raldatro.Application.Api.Response.Fail(timeAcc.errorDescribe, timeAcc.errorCode);
                        // An empty accState defaults to the string "-1" and is passed to ACCRecord
                        // as a string.
                        string accStateAcc = string.IsNullOrEmpty(GetParameters("accState")) ? "-1" : GetParameters("accState");
                        return Raldatro.Application.Api.Response.Success(queryApiBll.ACCRecord(macidAcc, timeAcc.startTime, timeAcc.endTime, LogingSession, accStateAcc));

                    case "MileageStatistics":   //里程统计
                        string macidSta = GetParameters("macid");
                        DY_CheckMacidDto outMacidSta = queryApiBll.CheckMacid(macidSta, LogingSession);
                        if (!outMacidSta.success) return Response.Fail(outMacidSta.errorDescribe, outMacidSta.errorCode);
                        DY_CheckTime timeSta = queryApiBll.CheckTime(GetParameters("startTime"), GetParameters("endTime"), 32);
                        if (!timeSta.success) return Raldatro.Application.Api.Response.Fail(timeSta.errorDescribe, timeSta.errorCode);
                        return Raldatro.Application.Api.Response.Success(queryApiBll.MileageStatistics(macidSta, timeSta.startTime, timeSta.endTime, LogingSession));
                    default:
                        return Raldatro.Application.Api.Response.Fail("", 50019);
                }
            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, goes to the log, while the client
                // only sees code 50019 with an empty message.
                Logger.Error("QueryApi 接口异常：" + ex.ToString());
                return Raldatro.Application.Api.Response.Fail("", 50019);
            }
        }
    }
}
