/*
 * Holds a reading with RC and ChargingState strings, a TemperatureCount, and twelve fixed
 * temperature-sensor slots from TC_B_1 to TC_B_12.
 */
namespace Raldatro.LocationService.Dtos.DriveringDtos
{
    public class SupplyAllBmsInfoDto
    {
        public string RC { get; set; }
        public string ChargingState { get; set; }
        /// <summary>
        /// TemperatureCount is set separately from the twelve slots. Slots past the count still
        /// exist and hold 0.0 unless assigned.
        /// </summary>
        public int TemperatureCount { get; set; }
        /// <summary>
        /// 温度传感器1
        /// </summary>
        public double TC_B_1 { get; set; }
        public double TC_B_2 { get; set; }
        public double TC_B_3 { get; set; }
        public double TC_B_4 { get; set; }
        public double TC_B_5 { get; set; }
        public double TC_B_6 { get; set; }
        public double TC_B_7 { get; set; }
        public double TC_B_8 { get; set; }
        public double TC_B_9 { get; set; }
        public double TC_B_10 { get; set; }
        public double TC_B_11 { get; set; }
        /// <summary>
        /// 温度传感器12
        /// </summary>
        public double TC_B_12 { get; set; }
    }
}
