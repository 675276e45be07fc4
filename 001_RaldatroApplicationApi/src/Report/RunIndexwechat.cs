/*
 * Computes the running index analysis for one device. The device user is loaded by macid, and
 * RunIndex lists results between the two times in the session time zone, optionally keeping
 * zero-mileage entries. The class has no access modifier, so it is internal.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Report;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.report;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;

namespace Raldatro.Application.Api.Report
{
    /// <summary>
    /// 运行指数分析
    /// </summary>
    [VerifyAuth(true)]
    class RunIndexwechat : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.RunIndexwechat; }
        }
        protected override object HandleRequest()
        {
            var BLL = new GpsUserBll();
            //声明运行指数对象
            var RunIndexAnalysis = new Raldatro.GpsBasicsBll.Report.RunIndex();
            //1查询条件初始化
            DateTime beginTime = Extend.GetDateTime(GetParameters("beginTime"));
            DateTime endTime = Extend.GetDateTime(GetParameters("endTime"));
            //2查询对象 macid
            string macid = GetParameters("macid");

            bool showZeroMil = true;
            // bool.TryParse leaves false on failure, so an absent or unreadable showZeroMil is
            // reset to true. Only a parseable false turns it off.
            if (!bool.TryParse(GetParameters("showZeroMil"), out showZeroMil))
            {
                showZeroMil = true;
            }
            //声明时区
            double timeZone = (double)LogingSession.timeZone;
            //声明language
            string language = LogingSession.language;

            //声明 gpsUser 实例 赋值当前查询物理对象

            GpsUser gpsUser = BLL.LoadByMacid(macid);

            // An unknown macid yields a success with an empty list rather than a failure.
            if (gpsUser == null)
                return Response.Success("", new List<OperationOverviewDto>());

            return Response.Success("", RunIndexAnalysis.ListRunIndex(beginTime, endTime, gpsUser, timeZone, showZeroMil));
        }
    }
}
