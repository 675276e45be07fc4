/*
 * Collects minimum and maximum bounds for a list of readings, such as speed, engine, air flow and
 * fuel, into a GetConditionDataDto keyed by custid. It saves them through SaveConditionDataBll and
 * returns that call's result unchanged. Every bound uses the same pattern: a null or empty
 * parameter becomes 0, and anything else goes through Convert.ToInt32. Bounds are stored as given,
 * so a pair with min above max passes through this handler as is.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.LocationService.Dtos.User4Sinfo;
using System;

namespace Raldatro.Application.Api.user4Sinfo
{
    [VerifyAuth(true)]
    public class saveConditionData : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.saveConditionData; }
        }

        protected override object HandleRequest()
        {
            var data = new GetConditionDataDto();
            // custid is stored in data.id and must be a valid Int32. int.Parse throws on empty,
            // non-numeric or overflowing input and aborts the request.
            data.id = int.Parse(GetParameters("custid"));
            // string.IsNullOrEmpty catches both null and "", so an omitted bound becomes 0;
            // Convert.ToInt32 alone would map null to 0 but throw on "". Non-empty text still has
            // to be a whole Int32. For example, minSpeed=40 stores 40 and minSpeed= stores 0,
            // while "12.5", "abc" or a lone space throw FormatException and "3000000000" throws
            // OverflowException. A stored 0 cannot be told apart from an explicit 0. GetParameters
            // is called twice per field, once for the test and once for the conversion.
            data.minSpeed = string.IsNullOrEmpty(GetParameters("minSpeed")) ? 0 : Convert.ToInt32(GetParameters("minSpeed"));
            data.maxSpeed = string.IsNullOrEmpty(GetParameters("maxSpeed")) ? 0 : Convert.ToInt32(GetParameters("maxSpeed"));
            data.minEngine = string.IsNullOrEmpty(GetParameters("minEngine")) ? 0 : Convert.ToInt32(GetParameters("minEngine"));
            data.maxEngine = string.IsNullOrEmpty(GetParameters("maxEngine")) ? 0 : Convert.ToInt32(GetParameters("maxEngine"));
            data.minEngineTem = string.IsNullOrEmpty(GetParameters("minEngineTem")) ? 0 : Convert.ToInt32(GetParameters("minEngineTem"));
            data.maxEngineTem = string.IsNullOrEmpty(GetParameters("maxEngineTem")) ? 0 : Convert.ToInt32(GetParameters("maxEngineTem"));
            data.minAirFlow = string.IsNullOrEmpty(GetParameters("minAirFlow")) ? 0 : Convert.ToInt32(GetParameters("minAirFlow"));
            data.maxAirFlow = string.IsNullOrEmpty(GetParameters("maxAirFlow")) ? 0 : Convert.ToInt32(GetParameters("maxAirFlow"));
            data.minAirTem = string.IsNullOrEmpty(GetParameters("minAirTem")) ? 0 : Convert.ToInt32(GetParameters("minAirTem"));
            data.maxAirTem = string.IsNullOrEmpty(GetParameters("maxAirTem")) ? 0 : Convert.ToInt32(GetParameters("maxAirTem"));
            data.minUtterPressure = string.IsNullOrEmpty(GetParameters("minUtterPressure")) ? 0 : Convert.ToInt32(GetParameters("minUtterPressure"));
            data.maxUtterPressure = string.IsNullOrEmpty(GetParameters("maxUtterPressure")) ? 0 : Convert.ToInt32(GetParameters("maxUtterPressure"));
            data.minFuel = string.IsNullOrEmpty(GetParameters("minFuel")) ? 0 : Convert.ToInt32(GetParameters("minFuel"));
            data.maxFuel = string.IsNullOrEmpty(GetParameters("maxFuel")) ? 0 : Convert.ToInt32(GetParameters("maxFuel"));
            data.minConditionTem = string.IsNullOrEmpty(GetParameters("minConditionTem")) ? 0 : Convert.ToInt32(GetParameters("minConditionTem"));
            data.maxConditionTem = string.IsNullOrEmpty(GetParameters("maxConditionTem")) ? 0 : Convert.ToInt32(GetParameters("maxConditionTem"));
            data.minLoadCount = string.IsNullOrEmpty(GetParameters("minLoadCount")) ? 0 : Convert.ToInt32(GetParameters("minLoadCount"));
            data.maxLoadCount = string.IsNullOrEmpty(GetParameters("maxLoadCount")) ? 0 : Convert.ToInt32(GetParameters("maxLoadCount"));
            data.minUtterLocation = string.IsNullOrEmpty(GetParameters("minUtterLocation")) ? 0 : Convert.ToInt32(GetParameters("minUtterLocation"));
            data.maxUtterLocation = string.IsNullOrEmpty(GetParameters("maxUtterLocation")) ? 0 : Convert.ToInt32(GetParameters("maxUtterLocation"));
            data.minConsumeOil = string.IsNullOrEmpty(GetParameters("minConsumeOil")) ? 0 : Convert.ToInt32(GetParameters("minConsumeOil"));
            data.maxConsumeOil = string.IsNullOrEmpty(GetParameters("maxConsumeOil")) ? 0 : Convert.ToInt32(GetParameters("maxConsumeOil"));
            data.minCylinder = string.IsNullOrEmpty(GetParameters("minCylinder")) ? 0 : Convert.ToInt32(GetParameters("minCylinder"));
            data.maxCylinder = string.IsNullOrEmpty(GetParameters("maxCylinder")) ? 0 : Convert.ToInt32(GetParameters("maxCylinder"));
            data.minSpeedUpD = string.IsNullOrEmpty(GetParameters("minSpeedUpD")) ? 0 : Convert.ToInt32(GetParameters("minSpeedUpD"));
            data.maxSpeedUpD = string.IsNullOrEmpty(GetParameters("maxSpeedUpD")) ? 0 : Convert.ToInt32(GetParameters("maxSpeedUpD"));
            data.minSpeedUpE = string.IsNullOrEmpty(GetParameters("minSpeedUpE")) ? 0 : Convert.ToInt32(GetParameters("minSpeedUpE"));
            data.maxSpeedUpE = string.IsNullOrEmpty(GetParameters("maxSpeedUpE")) ? 0 : Convert.ToInt32(GetParameters("maxSpeedUpE"));
            data.minSpeedUpF = string.IsNullOrEmpty(GetParameters("minSpeedUpF")) ? 0 : Convert.ToInt32(GetParameters("minSpeedUpF"));
            data.maxSpeedUpF = string.IsNullOrEmpty(GetParameters("maxSpeedUpF")) ? 0 : Convert.ToInt32(GetParameters("maxSpeedUpF"));
            data.minCountConOil = string.IsNullOrEmpty(GetParameters("minCountConOil")) ? 0 : Convert.ToInt32(GetParameters("minCountConOil"));
            data.maxCountConOil = string.IsNullOrEmpty(GetParameters("maxCountConOil")) ? 0 : Convert.ToInt32(GetParameters("maxCountConOil"));
            data.minMil = string.IsNullOrEmpty(GetParameters("minMil")) ? 0 : Convert.ToInt32(GetParameters("minMil"));
            data.maxMil = string.IsNullOrEmpty(GetParameters("maxMil")) ? 0 : Convert.ToInt32(GetParameters("maxMil"));
            data.minModuleVol = string.IsNullOrEmpty(GetParameters("minModuleVol")) ? 0 : Convert.ToInt32(GetParameters("minModuleVol"));
            data.maxModuleVol = string.IsNullOrEmpty(GetParameters("maxModuleVol")) ? 0 : Convert.ToInt32(GetParameters("maxModuleVol"));
            // Every field is filled before the business layer is created. A conversion exception
            // in any one bound therefore stops the request before SaveConditionInfo runs. Adding a
            // reading means adding its min and max lines above and matching properties on
            // GetConditionDataDto.
            var conditionBll = new SaveConditionDataBll();
            var result = conditionBll.SaveConditionInfo(data);
            // The result goes back as returned, without the Response.Success or Response.Fail
            // wrapping used by the other save handlers.
            return result;
        }
    }
}
