/*
 * Adds a vehicle log entry for the device in "macid": it validates LogType and the optional Money
 * amount, converts the amount to integer hundredths, and reports the result of
 * VehiclelogBll.Insert as success or Error500.
 */
using System;
using System.Globalization;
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
            // Enum.TryParse accepts a member name or a numeric string, and rejects anything else
            // with LogTypeErr.
            if (!Enum.TryParse(GetParameters("LogType"), out LogType))
            {
                return Response.Fail("LogTypeErr", (int)ApiErrEnum.Error500);
            }
            string Describe = GetParameters("Describe");
            decimal MoneyValue = 0;
            // An empty or missing Money leaves the amount at 0, and invariant culture means the
            // decimal separator is a dot.
            if (!string.IsNullOrEmpty(GetParameters("Money")) && !decimal.TryParse(GetParameters("Money"), NumberStyles.Number, CultureInfo.InvariantCulture, out MoneyValue))
            {
                return Response.Fail("MoneyErr", (int)ApiErrEnum.Error500);
            }
            // Stores the amount in hundredths, so "12.345" becomes 1234.5 and rounds to 1235.
            int Money = (int)Math.Round(MoneyValue * 100, MidpointRounding.AwayFromZero);
            VehiclelogBll vehiclelog = new VehiclelogBll();

            bool result = vehiclelog.Insert(Macid, LogType, Describe, Money);
            // A failed insert returns an empty message with Error500.
            if (!result) { return Response.Fail("", (int)ApiErrEnum.Error500); }
            else
            {
                return Response.Success("");
            }
        }
    }
}
