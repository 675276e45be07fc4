/*
 * Stores high and low pressure limits and a high temperature limit for the device Macid through
 * GpsTirePressureInfoBll.SetPressureParam. The same Macid is checked by
 * VerifyDeviceOperationAttribute, and a false result becomes failure code 500.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;
    using Raldatro.LocationService.Dtos.UserInfo;
    using Raldatro.LocationService.Infrastructure;
    ///设置胎压系列参数
    [VerifyAuthAttribute(true)]
    [VerifyDeviceOperationAttribute("Macid")]

    public class SetPressureParam : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SetPressureParam; }
        }
        protected override object HandleRequest()
        {
            string Macid = GetParameters("Macid");
            // All three thresholds are required and go through double.Parse, so a missing or
            // non-numeric value throws before anything is stored.
            double HighPressure = double.Parse(GetParameters("HighPressure"));
            double LowPressure = double.Parse(GetParameters("LowPressure"));
            double HighTem = double.Parse(GetParameters("HighTem"));
            GpsTirePressureInfoBll bll = new GpsTirePressureInfoBll();

            bool result = bll.SetPressureParam(Macid, HighPressure, LowPressure, HighTem);

            if (!result)
                return Response.Fail("", 500);
            return Response.Success("");
        }


    }
}
