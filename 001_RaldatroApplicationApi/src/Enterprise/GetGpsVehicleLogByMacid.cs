/*
 * Returns the operation log of one device between two times, built from the macid, LogType,
 * beginTime and endTime parameters and fetched through VehiclelogBll.
 */
using Raldatro.GpsBasicsBll.Enterprise;
using Raldatro.GpsModel.Enterprise;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Web;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.Enterprise
{
    [VerifyAuth(true)]
    [VerifyExperience(true)]
    [VerifyDeviceOperation("macid")]
    /// <summary>
    /// 获取车辆的操作日志
    /// </summary>
    public class GetGpsVehicleLogByMacid : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetGpsVehicleLogByMacid; }
        }
        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            // The TryParse result is discarded, so a missing or unparsable LogType leaves logtype
            // at the enum's default (zero) value and the query still runs with it.
            Enum.TryParse<LogEnum>(GetParameters("LogType"),out LogEnum logtype);
            DateTime beginTime = this.GetParameters("beginTime").GetDateTime();
            DateTime endTime = this.GetParameters("endTime").GetDateTime();
            var vehicleLogList=new VehiclelogBll().Get(macid, logtype, beginTime, endTime);
            return Raldatro.Application.Api.Response.Success("", vehicleLogList);
        }
    }
}
