/*
 * Returns trips for a device within a time window through GetStrokeV3_extendBll. It works like
 * getStrokeV3, but the answer is wrapped in Response.Success and adds the device's oil price from
 * GetHomeDataBll. A null result from the business layer becomes a 500 failure, and the oil price
 * is fetched only when a result came back.
 */
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Drivering;
using System;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos.DriveringDtos;
using Raldatro.GpsBasicsBll.YunZhiXing;
namespace Raldatro.Application.Api.Drivering
{

    [VerifyAuth(true)]
    public class getStrokeV3_extend : ResponseOutput
    {
        /// <summary>
        /// 接口方法
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.getStrokeV3_extend;
            }
        }

        /// <summary>
        /// 业务逻辑方法
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            GetStrokeV3_extendBll bll = new GetStrokeV3_extendBll();

            // Both bounds are read through the GetDateTime extension, and the session supplies the
            // time zone.
            DateTime beginTime = GetParameters("beginTime").GetDateTime();
            DateTime endTime = GetParameters("endTime").GetDateTime();
            // pageCount falls back to 100 only when it is absent; a non-numeric value throws.
            int pageCount = string.IsNullOrEmpty(GetParameters("pageCount")) ? 100 : int.Parse(GetParameters("pageCount"));

            string macId = GetParameters("macid");
            double timeZone = LogingSession.timeZone;
            DriveringV3_extendDto result = bll.GetStrokeV3_extend(beginTime, endTime, pageCount, macId, timeZone);
            // This null check comes before any read of result, so a missing result goes straight
            // to the failure branch.
            if ((object)result != null)
            {
                // The oil price is looked up per macid and only on the success path, then sent
                // beside the trip totals.
                double oilPrice = new GetHomeDataBll().GetOilPrice(macId);
                return Response.Success("", new
                {
                    result = result.rows.ToArray(),
                    avgFuel = result.avgFuel,
                    totalfuel = result.totalfuel,
                    totalmil = result.totalmil,
                    totalDriveTime = result.totalDriveTime,
                    maxSpeed = "0",
                    oilPrice = oilPrice
                });
            }
            else
            {
                return Response.Fail("", 500);
            }
            
        }
    }
}
