using System;

namespace Raldatro.LocationService.Dtos.report
{
    /// <summary>
    /// Trip of a device with its driving behaviour figures; the counts and figures that come from the device are text.
    /// </summary>
    public class StrokeStatisDto
    {
        public string aveFuelHKM { get; set; }
        public string aveLoad { get; set; }
        public string averageLoad { get; set; }
        public string averageRPM { get; set; }
        public string averageThrottle { get; set; }
        public string aveRPM { get; set; }
        public string aveSpeed { get; set; }
        public string aveThrottle { get; set; }
        public string bigThrottleCount { get; set; }
        public string bigThrottleFuel { get; set; }
        public string bigThrottleMil { get; set; }
        public string brakeCount { get; set; }
        public string brakeMil { get; set; }
        public int brakeTimes { get; set; }
        public DateTime btime { get; set; }
        public double distance { get; set; }
        public string driverSco { get; set; }
        public string economyMil { get; set; }
        public string economyRPMMil { get; set; }
        public string ECUTotalOil { get; set; }
        public string ECUTotaMil { get; set; }
        public int emergencyBrakeTimes { get; set; }
        public int emergencySpeedupTimes { get; set; }
        public DateTime etime { get; set; }
        public double fuelHKM { get; set; }
        public string fuelSaving { get; set; }
        public string fullName { get; set; }
        public Guid id { get; set; }
        public string idlingCount { get; set; }
        public string illegalCount { get; set; }
        public string lowPowAlmCount { get; set; }
        public string macid { get; set; }
        public int maxEngRPM { get; set; }
        public double maxspeed { get; set; }
        public int maxTempc { get; set; }
        public string mostUpscaleFuel { get; set; }
        public string mostUpscaleMil { get; set; }
        public string mostUpscaleTime { get; set; }
        public int NumberId { get; set; }
        public int overtimeDriverMinutes { get; set; }
        public double powerv { get; set; }
        public string quickBrakeCount { get; set; }
        public string quickUpFiel { get; set; }
        public string readyCount { get; set; }
        public string shiftMiss { get; set; }
        public string shockCount { get; set; }
        public string skiddingMil { get; set; }
        public double speed { get; set; }
        public int speedupTimes { get; set; }
        public string tapSkiMil { get; set; }
        public string tiltingCount { get; set; }
        public double totalfuelUsed { get; set; }
        public string totalSpeedoverSeconds { get; set; }
        public string travelTime { get; set; }
        public string useClutchCount { get; set; }
    }
}
