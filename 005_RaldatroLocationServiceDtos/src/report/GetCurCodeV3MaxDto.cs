using System.Collections.Generic;
using Raldatro.GpsModel.States;

namespace Raldatro.LocationService.Dtos.report
{
    /// <summary>
    /// Current OBD fault codes of a vehicle and their time (Unix milliseconds).
    /// </summary>
    public class GetCurCodeV3MaxDto
    {
        public List<ObdFaultCode> rows { get; set; }
        public long time { get; set; }
    }
}
