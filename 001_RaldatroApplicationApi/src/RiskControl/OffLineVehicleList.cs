/*
 * Lists offline vehicles for a customer. It checks the customer id, reads integer startTime and
 * endTime, picks a map type from the session language, and calls OffLineVehicleBll.List with the
 * session time zone.
 */
using System;
using System.Collections.Generic;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.RiskControl;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Dtos.RiskControl;

namespace Raldatro.Application.Api.RiskControl
{
    ///<summary>风险管理----离线车俩</summary>
    [VerifyAuth(true)]
    public class OffLineVehicleList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.OffLineVehicleList; }
        }

        protected override object HandleRequest()
        {
            OffLineVehicleBll offLineVehicle = new OffLineVehicleBll();
            Guid custid = Guid.Empty;
            // An unparsable or empty custid returns an empty StationaryVehicleDto list directly,
            // not a Response.
            if (!Guid.TryParse(GetParameters("custid"), out custid)||custid==Guid.Empty)
                return new List<StationaryVehicleDto>();
            double timeZone = (double)LogingSession.timeZone;
            int startTime = 0;
            int endTime = 0;
            // Missing or non-integer times stay 0, because int.TryParse outputs 0 on failure.
            int.TryParse(GetParameters("startTime"), out startTime);
            int.TryParse(GetParameters("endTime"), out endTime);
            // Language "cn" selects BAIDU; any other value selects GOOGLE.
            string mapType = LogingSession.language == "cn" ? "BAIDU" : "GOOGLE";
            return Response.Success("", offLineVehicle.List(startTime, endTime, custid, timeZone, LogingSession.language,mapType));
            
        }

    }
}
