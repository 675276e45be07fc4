/*
 * Reading shapes for sensor time series. TemperatureOutDto maps an integer key to a double reading
 * at one Time. PM2D5Dto and VisitorsData keep every value, Temps included, as a string under
 * numbered V members.
 */
using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.Temperatures
{
    public class TemperatureOutDto
    {
        public Dictionary<int, double> Temps { get; set; }
        public string Time { get; set; }
    }

    /// <summary>
    /// Six V members here, against five in VisitorsData.
    /// </summary>
    public class PM2D5Dto {
        public string Temps { get; set; }
        public string Time { get; set; }
        public string V00 { get; set; }
        public string V01 { get; set; }
        public string V02 { get; set; }
        public string V03 { get; set; }
        public string V04 { get; set; }
        public string V05 { get; set; }
    }
    public class VisitorsData
    {
        public string Temps { get; set; }
        public string Time { get; set; }
        public string V00 { get; set; }
        public string V01 { get; set; }
        public string V02 { get; set; }
        public string V03 { get; set; }
        public string V04 { get; set; }
    }
}
