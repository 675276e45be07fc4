using System;

namespace DBAccess.Entity
{
    /// <summary>
    /// Car model of a brand with its maintenance interval and condition limits
    /// </summary>
    public class s4MantanceDefine
    {
        public int id { get; set; }
        public int? bid { get; set; }
        public string brandmodel { get; set; }
        public int? mantanceMil { get; set; }
        public int? mantanceRate { get; set; }
        public int? minSpeed { get; set; }
        public int? maxSpeed { get; set; }
        public int? minEngine { get; set; }
        public int? maxEngine { get; set; }
        public int? minEngineTem { get; set; }
        public int? maxEngineTem { get; set; }
        public int? minAirFlow { get; set; }
        public int? maxAirFlow { get; set; }
        public int? minAirTem { get; set; }
        public int? maxAirTem { get; set; }
        public int? minUtterPressure { get; set; }
        public int? maxUtterPressure { get; set; }
        public int? minFuel { get; set; }
        public int? maxFuel { get; set; }
        public int? minConditionTem { get; set; }
        public int? maxConditionTem { get; set; }
        public int? MinLoadCount { get; set; }
        public int? MaxLoadCount { get; set; }
        public int? minUtterLocation { get; set; }
        public int? maxUtterLocation { get; set; }
        public int? minConsumeOil { get; set; }
        public int? maxConsumeOil { get; set; }
        public int? minCylinder { get; set; }
        public int? maxCylinder { get; set; }
        public int? minSpeedUpD { get; set; }
        public int? maxSpeedUpD { get; set; }
        public int? minSpeedUpE { get; set; }
        public int? maxSpeedUpE { get; set; }
        public int? minSpeedUpF { get; set; }
        public int? maxSpeedUpF { get; set; }
        public int? minCountConOil { get; set; }
        public int? maxCountConOil { get; set; }
        public int? minMil { get; set; }
        public int? maxMil { get; set; }
        public int? minModuleVol { get; set; }
        public int? maxModuleVol { get; set; }
    }
}
