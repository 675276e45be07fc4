/*
 * Appends a log entry for a device by passing macid, a LogEnum type, a description and an amount
 * to VehiclelogBll.Insert. Its boolean result becomes success or Error500.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Enterprise;
using Raldatro.GpsModel.Enterprise;
using Raldatro.LocationService.Dtos.ErrEnumDto;

namespace Raldatro.Application.Api.Enterprise
{
    /// <summary>
    /// 添加车辆日志接口
    /// </summary>
    [VerifyAuth(true)]
    [VerifyExperience(true)]
    [VerifyDeviceOperation("macid")]
    public class InsertVehiclelog : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.InsertVehiclelog;

        protected override object HandleRequest()
        {
            string Macid = GetParameters("macid");


            LogEnum LogType;
            // An unparseable LogType is reported with the message LogTypeErr and Error500.
            // Enum.TryParse accepts both member names and numeric strings.
            if (!Enum.TryParse(GetParameters("LogType"), out LogType))
            {
                return Response.Fail("LogTypeErr", (int)ApiErrEnum.Error500);
            }
            string Describe = GetParameters("Describe");
            // Money is read in whole units and passed on times 100, so "12" becomes 1200. A
            // non-integer such as "12.5" makes Int32.Parse throw.
            int Money = Int32.Parse(GetParameters("Money"))*100;
            VehiclelogBll vehiclelog = new VehiclelogBll();

            bool result = vehiclelog.Insert(Macid, LogType, Describe, Money);
            if (!result) { return Response.Fail("", (int)ApiErrEnum.Error500); }
            else
            {
                return Response.Success("");
            }
        }
    }
}
