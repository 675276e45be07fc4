/*
 * Builds trip summaries for one device. Its most recent trips are loaded, and for each one the
 * code works out fuel used per 100 distance units, a speed class and a driving score. Each trip is
 * then mapped to a GetStrokeDto whose times are shifted by timeZone hours. The only state carried
 * across iterations is fuelH, and every trip overwrites it.
 */
using System.Collections.Generic;
using System.Linq;
using Raldatro.GpsModel.Trip;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class GetStrokeBll
    {
        /// <summary>
        /// totalPage is used as the maximum number of trips returned, not as a page index.
        /// </summary>
        public List<GetStrokeDto> GetStroke(string macid, int totalPage, double timeZone)
        {
            double fuelH = 0;
            IRepositoryFactory repository = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsTrip = repository.CreateGpsTrip();
            // OrderByDescending runs before Take, so the newest trips are picked.
            List<GpsTrip> gpsTrips = gpsTrip.Query().Where(row => row.macid == macid).OrderByDescending(row => row.btime).Take(totalPage).ToList();
            List<GetStrokeDto> getStrokeDto = new List<GetStrokeDto>();
            foreach (GpsTrip trip in gpsTrips)
            {
                double totalfuelUsed = trip.totalfuelUsed.HasValue ? trip.totalfuelUsed.Value : 0;
                double distance = trip.distance.HasValue ? trip.distance.Value : 0;
                if (totalfuelUsed <= 0 || distance <= 0)
                {
                    fuelH = 0;
                }
                else
                {
                    // Fuel per 100 distance units: a distance of 200 with 16 fuel gives 100 / 12.5
                    // = 8. The guard above sends zero or missing values to 0 instead of dividing
                    // by them.
                    fuelH = (100 / (distance / totalfuelUsed));
                }
                int driveStatus;
                // The score starts at 100 plus the trip distance, so longer trips can absorb some
                // deductions before the clamp at the end.
                double grades = 100 + (trip.distance ?? 0);
                var speed = ((trip.maxspeed ?? 0) * 4) + (trip.speed ?? 0);
                // sd weights the maximum speed four times against the average speed: maxspeed 100
                // and speed 60 give 460 / 5 = 92, which takes the first branch.
                double sd = speed / 5;
                driveStatus = 0;
                // Values of exactly 80, 50 or 30 match none of the strict comparisons and fall to
                // the last branch, which gives status 3 and the 0.9 factor. Only the top and
                // bottom bands reduce the score.
                if (sd > 80)
                {
                    driveStatus = 0;
                    grades *= 0.9;
                }
                else if (sd < 80 && sd > 50)
                {
                    driveStatus = 1;
                }
                else if (sd < 50 && sd > 30)
                {
                    driveStatus = 2;
                }
                else
                {
                    grades *= 0.9;
                    driveStatus = 3;
                }

                // Each ordinary brake or speed-up costs 5 points and each emergency one costs 10.
                // For example, distance 20, sd 60 and two brakes give 120 - 10 = 110, which is
                // clamped to 100.
                grades -= ((trip.brakeTimes ?? 0) * 5);
                grades -= ((trip.emergencyBrakeTimes ?? 0) * 10);
                grades -= ((trip.speedupTimes ?? 0) * 5);
                grades -= ((trip.emergencySpeedupTimes ?? 0) * 10);
                grades = grades > 100 ? 100 : grades < 0 ? 0 : grades;

                // Missing readings become 0, or the string "0" for the speeds. strokeTime is the
                // shifted end time formatted with the current culture's short date pattern.
                getStrokeDto.Add(new GetStrokeDto
                {
                    totalfuelUsed = trip.totalfuelUsed.HasValue ? trip.totalfuelUsed.Value : 0,
                    distance = trip.distance.HasValue ? trip.distance.Value : 0,
                    fuelHKM = fuelH.ToString("F2"),
                    totalSpeedoverSeconds = trip.totalSpeedoverSeconds,
                    maxspeed = trip.maxspeed.HasValue ? trip.maxspeed.Value.ToString("F2") : "0",
                    brakeTimes = trip.brakeTimes.HasValue ? trip.brakeTimes.Value : 0,
                    emergencyBrakeTimes = trip.emergencyBrakeTimes.HasValue ? trip.emergencyBrakeTimes.Value : 0,
                    speedupTimes = trip.speedupTimes.HasValue ? trip.speedupTimes.Value : 0,
                    emergencySpeedupTimes = trip.emergencySpeedupTimes.HasValue ? trip.emergencySpeedupTimes.Value : 0,
                    speed = trip.speed.HasValue ? trip.speed.Value.ToString("F2") : "0",
                    maxTempc = trip.maxTempc.HasValue ? trip.maxTempc.Value : 0,
                    btime = trip.btime.AddHours(timeZone),
                    etime = trip.etime.AddHours(timeZone),
                    strokeTime = trip.etime.AddHours(timeZone).ToShortDateString(),
                    fraction = grades,
                    jsType = driveStatus
                });
            }
            return getStrokeDto;
        }
    
    }

}
