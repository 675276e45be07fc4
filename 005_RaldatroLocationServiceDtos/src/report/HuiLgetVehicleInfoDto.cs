using Raldatro.LocationService.Dtos.DriveringDtos;

namespace Raldatro.LocationService.Dtos.report
{
    /// <summary>
    /// Vehicle, owner, position and OBD readings of a device for the HuiL platform.
    /// </summary>
    public class HuiLgetVehicleInfoDto
    {
        public string Macid { get; set; }
        public string DeviceId { get; set; }
        public string VINNumber { get; set; }
        public string Address { get; set; }
        public string Tel { get; set; }
        public string CustomerName { get; set; }
        public string PlateNumber { get; set; }
        public string DriverNumber { get; set; }
        public string IDNumber { get; set; }
        public string Models { get; set; }
        public string Colour { get; set; }
        public string EngineNumber { get; set; }
        public string UpBrand { get; set; }
        public double Lat { get; set; }
        public double Lon { get; set; }
        public string Position { get; set; }
        public string LocationTime { get; set; }
        public string StateTime { get; set; }
        public int CurrentMil { get; set; }
        public CurCodeDto CurCode { get; set; }
        public double P1 { get; set; }
        public double P2 { get; set; }
        public double P3 { get; set; }
        public double P4 { get; set; }
        public double P5 { get; set; }
        public double P6 { get; set; }
        public double P7 { get; set; }
        public double P8 { get; set; }
        public double P9 { get; set; }
        public double P10 { get; set; }
        public double P11 { get; set; }
        public double P12 { get; set; }
        public double P13 { get; set; }
        public double P14 { get; set; }
        public double P18 { get; set; }
        public double P47 { get; set; }
    }
}
