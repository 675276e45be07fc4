/*
 * Parses the record type as a DailyEnum and reads begin and end times through GetDateTime. It
 * returns Brand4SServerBll.DailyDetailed's result for the logged-in user and the given VIN,
 * wrapped in a success response.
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
    /// 日志详情
    /// </summary>
    [VerifyAuth(true)]
    public class Brand4DailyDetailed : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.Brand4DailyDetailed; }
        }

        protected override object HandleRequest()
        {
            var carNo = GetParameters("vINNumber");
            DailyEnum Type = 0;
            // If Enum.TryParse cannot read the type, the request stops with TypeErr and code 500
            // before any date is parsed.
            if (!Enum.TryParse(GetParameters("type"), out Type)) return Response.Fail("TypeErr", 500);
            var beginTime = GetParameters("beginTime").GetDateTime();
            var endTime = GetParameters("endTime").GetDateTime();
            return Response.Success("", new Brand4SServerBll().DailyDetailed(LogingSession.id, carNo, Type, beginTime, endTime));
        }
    }
}
