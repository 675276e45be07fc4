/*
 * Fetches vehicle condition data for a macid using the session's time zone and language. It then
 * flattens the OBD list, OBD code fields and rows from GetCarHardWareBll's result into an
 * anonymous object with status, code and info.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.Report;
    using Raldatro.LocationService.Infrastructure;
    //获取车况


    [VerifyAuthAttribute(true)]

    public class getCarHardWare : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getCarHardWare; }
        }

        protected override object HandleRequest()
        {
            GetCarHardWareBll bll = new GetCarHardWareBll();
            string macid = GetParameters("macid");
            double timezone = LogingSession.timeZone;
            var carHardWareInfo = bll.GetCarHardWare(macid, timezone, LogingSession.language);

            // A null result yields status "false" with code 500; otherwise the code is 200, and
            // obdcode, obdcodestr and obddescription are read from carHardWareInfo.obd.
            if (carHardWareInfo != null)
                return new { status = "true", code = 200, info = "取车况数据成功", obdlist = carHardWareInfo.obdList, obdcode = carHardWareInfo.obd.obdcode, obdcodestr = carHardWareInfo.obd.obdcodestr, obddescription = carHardWareInfo.obd.obddescription, rows = carHardWareInfo.rows };
            return new { status = "false", code = 500, info = "取车况数据报错" };
        }
    }
}
