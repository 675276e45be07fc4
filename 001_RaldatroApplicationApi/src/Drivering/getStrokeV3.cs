/*
 * Returns trips for a device within a time window through GetStrokeV3Bll. It uses page size
 * pageCount, or 100 when absent, and the session time zone. The rows and totals are copied out of
 * the DriveringV3Dto into an anonymous object rather than passed through Response.Success.
 */
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Drivering;
using System;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos.DriveringDtos;

namespace Raldatro.Application.Api.Drivering
{

    [VerifyAuth(true)]
    public class getStrokeV3 : ResponseOutput
    {
        /// <summary>
        /// 接口方法
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.getStrokeV3;
            }
        }

        /// <summary>
        /// 业务逻辑方法
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            GetStrokeV3Bll bll = new GetStrokeV3Bll();

            // GetDateTime comes from the Infrastructure namespace and turns the raw begin and end
            // parameters into DateTime values.
            DateTime beginTime = GetParameters("beginTime").GetDateTime();
            DateTime endTime = GetParameters("endTime").GetDateTime();
            // Only an absent pageCount gets 100; a non-numeric value throws.
            int pageCount = string.IsNullOrEmpty(GetParameters("pageCount")) ? 100 : int.Parse(GetParameters("pageCount"));

            string macId = GetParameters("macid");
            double timeZone = LogingSession.timeZone;
            DriveringV3Dto result = bll.getStrokeV3(beginTime, endTime, pageCount, macId, timeZone);
            // success is always the string "true" and maxSpeed is always "0"; resultobj holds
            // "200" when a result came back.
            return new
            {
                success = "true",
                resultobj = (object)result == null ? "500" : "200",
                message = "",
                result = result.rows.ToArray(),
                avgFuel = result.avgFuel,
                totalfuel = result.totalfuel,
                totalmil = result.totalmil,
                totalDriveTime = result.totalDriveTime,
                maxSpeed = "0"
            };
        }
    }
}
