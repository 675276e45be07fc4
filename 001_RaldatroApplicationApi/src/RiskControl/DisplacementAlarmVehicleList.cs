/*
 * Returns one customer's vehicles with alarm type 10 from the last `time` minutes, passing a UTC
 * window and the session time zone to AlarmVehicleBll.ListData.
 */
using System;
using System.Collections.Generic;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.GpsBasicsBll.Alarm;
using Raldatro.LocationService.Dtos.RiskControl;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.RiskControl
{
    /// <summary>
    /// 位移报警车辆列表
    /// </summary>
    [VerifyAuth]
    public class DisplacementAlarmVehicleList : ResponseOutput
    {
        /// <summary>
        /// 方法名
        /// </summary>
        public override MethodEnum Method { get { return MethodEnum.DisplacementAlarmVehicleList; } }
        protected override object HandleRequest()
        {
            byte alarmType = 10;  //位移报警
            AlarmVehicleBll bll = new AlarmVehicleBll();
            Guid custid = Guid.Empty;
            // A missing, malformed or all-zero custid yields an empty list returned without
            // Response.Success.
            if (!Guid.TryParse(GetParameters("custid"), out custid) || custid == Guid.Empty)
            {
                return new List<StationaryVehicleDto>();
            }
            int time = 0;
            int.TryParse(GetParameters("time"), out time);
            // Example: time=15 starts the window 15 minutes before now. An unparsable time stays 0
            // and the window is empty.
            DateTime beginDate = DateTime.UtcNow.AddMinutes(-time);
            DateTime endDate = DateTime.UtcNow;
            return Response.Success("", bll.ListData(alarmType, custid, beginDate, endDate, LogingSession.timeZone));
        }
    }
}
