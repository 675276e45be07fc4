/*
 * Builds a driving report for one device over a time window. Trips come from the repository that
 * ServiceLocator resolves. Only trips that start and end strictly inside the window are kept. For
 * each trip, the loop derives fuel per 100 distance units, a speed band and a score, formats one
 * row, and adds to running totals of fuel, distance and driving seconds. After the loop, those
 * totals give the average fuel figure and the summary strings.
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
    public class GetStrokeV3Bll
    {
        /// <summary>
        /// 行车报告数据
        /// </summary>
        public DriveringV3Dto getStrokeV3(DateTime beginTime, DateTime endTime, int pageCount, string macid, double timeZone)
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
            // Both btime and etime must lie strictly between beginTime and endTime. A trip that
            // crosses either bound, or touches it exactly, is left out.
            var gpsStrokeList = gpsStroke.Query().Where(row => row.macid == macid && (row.btime > beginTime && row.btime < endTime) && (row.etime > beginTime && row.etime < endTime)).ToList();

            double fuelHKM = 0;

            var rows = new List<DriveringDataV3Dto>();
            foreach (var stroketemp in gpsStrokeList)
            {
                // This span feeds both the row's driveTime and the running total, in seconds.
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
                    // This equals fuel × 100 / distance. For example, 8 fuel over 100 distance
                    // gives 100 / 12.5 = 8.0. Zero, negative or null values take the branch above
                    // and give 0, which avoids a division by zero.
                    fuelHKM = 100 / (tempdistance / tempoilUsed);
                }
                // The score starts again at 100 for each trip, so no trip depends on earlier ones.
                stroke = 100;
                //1.急加速/急减速时按照时速达到80时，急加速-5分，急减速-5分。
                //2.急加速/急减速时按照时速达到80-50时，急加速-5分，急减速-5分。

                //3.急加速/急减速时按照时速达到50-30时，急加速-5分急减速-5分。
                //4.急加速/急减速时按照时速达到30及以下时，急加速-5分，急减速-5分。
                // 5.50-80长距离急加速/急减速，-10分
                int jsType = 0;
                // This is a weighted mix of 4 parts maxspeed to 1 part speed, with nulls read as
                // 0. For example, maxspeed 90 and speed 40 give (360 + 40) / 5 = 80.
                var instantaneousSpeed = (((stroketemp.maxspeed ?? 0d) * 4) + (stroketemp.speed ?? 0)) / 5; //瞬时速度

                // Above 80 gives band 0, 50–80 gives band 1, and 30–50 gives band 2, each
                // exclusive at both ends. Every other value falls to band 3, including exactly 80,
                // 50 or 30 and anything at or below 30. Bands 0 and 3 scale the score by 0.9.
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

                // Each brake or speed-up costs 5 points and each emergency one costs 10. For
                // example, band 0 with 2 brakes and 1 emergency speed-up gives 90 − 10 − 10 = 70.
                stroke -= ((stroketemp.brakeTimes ?? 0) * 5);
                stroke -= ((stroketemp.emergencyBrakeTimes ?? 0) * 10);
                stroke -= ((stroketemp.speedupTimes ?? 0) * 5);
                stroke -= ((stroketemp.emergencySpeedupTimes ?? 0) * 10);
                // Clamps to 0..100; this clamped value is the row's fraction.
                stroke = stroke > 100 ? 100 : stroke < 0 ? 0 : stroke;

                randomNumber = (int)stroke;
                randomNumber = random.Next(randomNumber - 10, randomNumber);
                randomNumber = randomNumber < 0 ? 0 : randomNumber;
                // Null source values become "0" or 0, and the others are formatted with F1 or F0.
                // Times are shifted by timeZone hours and then printed in the current culture's
                // short format, and strokeTime takes its date from the end time. The random field
                // is 95% of the score, so a score of 80 shows "76%".
                rows.Add(new DriveringDataV3Dto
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
                    BeginTime = stroketemp.btime.GetTime(),
                    EndTime = stroketemp.etime.GetTime()
                });

            }
            var avgFuel = 0.0;
            // With zero fuel and nonzero mileage, 100 / (x / 0) is 100 / ∞, which is 0. For
            // example, 200 distance with 16 fuel gives 8.00.
            if (totalmil == 0)
            {
                avgFuel = 0;
            }
            else
            {
                avgFuel = 100 / (totalmil / totalfuelUsed);
            }
            // avgFuel has two decimals, while the totals use default double formatting, and the
            // charge total is always "0".
            var result = new DriveringV3Dto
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
