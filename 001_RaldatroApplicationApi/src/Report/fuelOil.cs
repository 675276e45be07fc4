/*
 * Reports fuel consumption for a user. A FuelOilDto is filled with the numeric start and end times
 * and the userid string, then FuelOilBll computes the result with the session id and time zone.
 */
using System;
using Raldatro.GpsModel;
using Raldatro.GpsBasicsBll.Report;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.LocationService.Dtos.CarHardWare;
using Raldatro.LocationService.Dtos.report;

namespace Raldatro.Application.Api.Report
{
    /// <summary>
    /// 燃油油耗
    /// </summary>
    [VerifyAuth(true)]
    public class fuelOil : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.fuelOil; }
        }
        protected override object HandleRequest()
        {
            FuelOilDto bll = new FuelOilDto();
            FuelOilBll fuelOil = new FuelOilBll();
            bll.stime = long.Parse(GetParameters("stime"));
            bll.ttime = long.Parse(GetParameters("ttime"));
            Guid lan = LogingSession.id;
            double timeZone = LogingSession.timeZone;
            // userid is copied as the raw string without parsing, unlike the two times.
            bll.userID = GetParameters("userid");
            return Response.Success("", fuelOil.FuelOil(bll,lan,timeZone));
        }
    }
}
