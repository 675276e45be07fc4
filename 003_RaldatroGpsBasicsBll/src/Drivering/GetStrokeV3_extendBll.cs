/*
 * Produces the extended driving report for a device: trips whose end time falls inside a window
 * are scored one by one and summed. The repository is found through ServiceLocator and queried by
 * macid. Each trip gets fuel per 100 distance units, a speed band, a penalty-based score and a
 * formatted row that also carries the trip's ExtendedData. Fuel, distance and driving seconds
 * build up across the loop and give the average fuel figure and the summary strings at the end.
 */
using Raldatro.GpsModel;
using Raldatro.GpsModel.Trip;
using Raldatro.LocationService.Dtos.DriveringDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Drivering
{
    public class GetStrokeV3_extendBll
    {
        /// <summary>
        /// 行车报告数据
        /// </summary>
        public DriveringV3_extendDto GetStrokeV3_extend(DateTime beginTime, DateTime endTime, int pageCount, string macid, double timeZone)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            double tempoilUsed = 0;
            double tempdistance = 0;
            double totalfuelUsed = 0; //总 油量，耗油量
            double totalmil = 0;//总 里程，
            double stroke = 100;//行程成绩
            Random random = new Random();
            int randomNumber = 0;
            double totalDriveTime = 0;
            var gpsStroke = repositoryFactory.CreateGpsTrip();
            // Only etime is checked, strictly between the two bounds, so a trip that started
            // before beginTime is still included when it ends inside the window.
            var gpsStrokeList = gpsStroke.Query().Where(row => row.macid == macid && (row.etime > beginTime && row.etime < endTime)).ToList();


            double fuelHKM = 0;

            var rows = new List<DriveringDataV3_extendDto>();
            foreach (var stroketemp in gpsStrokeList)
            {
                // The row's driveTime and the running total both take this span's TotalSeconds.
                var totalDriveSeconds = (stroketemp.etime - stroketemp.btime);
                tempoilUsed = stroketemp.totalfuelUsed ?? 0;
                tempdistance = stroketemp.distance ?? 0;
                totalfuelUsed += stroketemp.totalfuelUsed ?? 0;
                totalmil += stroketemp.distance ?? 0;

                totalDriveTime += totalDriveSeconds.TotalSeconds;
                if (tempoilUsed <= 0 || tempdistance <= 0)
                {
                    fuelHKM = 0;
                }
                else
                {
                    // This is the same as fuel × 100 / distance. For example, 6 fuel over 50
                    // distance gives 100 / (50 / 6) = 12.0. A zero, negative or null fuel or
                    // distance takes the branch above, so no division by zero happens.
                    fuelHKM = 100 / (tempdistance / tempoilUsed);
                }
                // Each trip's score starts at 100 before the penalties.
                stroke = 100;
                //1.急加速/急减速时按照时速达到80时，急加速-5分，急减速-5分。
                //2.急加速/急减速时按照时速达到80-50时，急加速-5分，急减速-5分。

                //3.急加速/急减速时按照时速达到50-30时，急加速-5分急减速-5分。
                //4.急加速/急减速时按照时速达到30及以下时，急加速-5分，急减速-5分。
                // 5.50-80长距离急加速/急减速，-10分
                int jsType = 0;
                // Null speeds count as 0, and maxspeed weighs four times as much as speed. For
                // example, maxspeed 60 and speed 10 give (240 + 10) / 5 = 50.
                var instantaneousSpeed = (((stroketemp.maxspeed ?? 0d) * 4) + (stroketemp.speed ?? 0)) / 5; //瞬时速度

                // The comparisons are strict, so 80, 50 and 30 themselves land in the last branch
                // (band 3). That branch also takes every speed at or below 30. Only bands 0 and 3
                // cut the score to 90.
                if (instantaneousSpeed > 80)
                {
                    jsType = 0;
                    stroke *= 0.9;
                }
                else if (instantaneousSpeed < 80 && instantaneousSpeed > 50)
                {
                    jsType = 1;
                }
                else if (instantaneousSpeed < 50 && instantaneousSpeed > 30)
                {
                    jsType = 2;
                }
                else
                {
                    stroke *= 0.9;
                    jsType = 3;
                }

                // Penalties are 5 points per brake or speed-up and 10 per emergency one. For
                // example, band 3 with 1 emergency brake and 3 speed-ups gives 90 − 10 − 15 = 65.
                stroke -= ((stroketemp.brakeTimes ?? 0) * 5);
                stroke -= ((stroketemp.emergencyBrakeTimes ?? 0) * 10);
                stroke -= ((stroketemp.speedupTimes ?? 0) * 5);
                stroke -= ((stroketemp.emergencySpeedupTimes ?? 0) * 10);
                // The clamped 0..100 value becomes this row's fraction.
                stroke = stroke > 100 ? 100 : stroke < 0 ? 0 : stroke;

                randomNumber = (int)stroke;
                randomNumber = random.Next(randomNumber - 10, randomNumber);
                randomNumber = randomNumber < 0 ? 0 : randomNumber;
                // Nulls turn into "0" or 0, and decimals use F1 or F0. The times move by timeZone
                // hours and print in the current culture's short form, with the date taken from
                // the end time. The random field shows 95% of the score, so a score of 60 gives
                // "57%". ExtendedData is the one field the rows carry beyond the base report.
                rows.Add(new DriveringDataV3_extendDto
                {
                    totalfuelUsed = stroketemp.totalfuelUsed == null ? "0" : stroketemp.totalfuelUsed.Value.ToString("F1"),
                    distance = stroketemp.distance == null ? "0" : stroketemp.distance.Value.ToString("F1"),
                    fuelHKM = fuelHKM.ToString("F1"),
                    totalSpeedoverSeconds = stroketemp.totalSpeedoverSeconds,
                    maxspeed = stroketemp.maxspeed == null ? "0" : stroketemp.maxspeed.Value.ToString("F0"),
                    brakeTimes = stroketemp.brakeTimes == null ? 0 : stroketemp.brakeTimes.Value,
                    emergencyBrakeTimes = stroketemp.emergencyBrakeTimes == null ? 0 : stroketemp.emergencyBrakeTimes.Value,
                    speedupTimes = stroketemp.speedupTimes == null ? 0 : stroketemp.speedupTimes.Value,
                    emergencySpeedupTimes = stroketemp.emergencySpeedupTimes == null ? 0 : stroketemp.emergencySpeedupTimes.Value,
                    speed = stroketemp.speed == null ? "0" : stroketemp.speed.Value.ToString("F0"),
                    maxTempc = stroketemp.maxTempc == null ? 0 : stroketemp.maxTempc.Value,
                    btime = stroketemp.btime.AddHours(timeZone).ToShortTimeString(),
                    etime = stroketemp.etime.AddHours(timeZone).ToShortTimeString(),
                    strokeTime = stroketemp.etime.AddHours(timeZone).ToShortDateString(),
                    jsType = jsType,
                    driveTime = totalDriveSeconds.TotalSeconds,
                    fraction = stroke,
                    random = (stroke * 0.95).ToString("F0") + "%", //当前成绩比90%90-80 80-70 70%以下
                    coulometric = 0,
                    ExtendedData = stroketemp.ExtendedData,
                    BeginTime = stroketemp.btime.GetTime(),
                    EndTime = stroketemp.etime.GetTime()
                });

            }
            var avgFuel = 0.0;
            // Zero mileage gives 0. Zero fuel with nonzero mileage also gives 0, because 100
            // divided by infinity is 0. For example, 300 distance with 27 fuel gives 9.00.
            if (totalmil == 0)
            {
                avgFuel = 0;
            }
            else
            {
                avgFuel = 100 / (totalmil / totalfuelUsed);
            }
            // Only avgFuel is fixed to two decimals, the other totals use default double
            // formatting, and totalCoulometric is always "0".
            var result = new DriveringV3_extendDto
            {
                rows = rows,
                avgFuel = avgFuel.ToString("F2"),
                totalfuel = totalfuelUsed.ToString(),
                totalmil = totalmil.ToString(),
                totalDriveTime = totalDriveTime.ToString(),
                totalCoulometric = "0"
            };
            return result;


        }
    }
}
