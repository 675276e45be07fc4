/*
 * Builds summary trip figures for one device. GetTripStatistics fills same-city reference values
 * from configuration, then computes the device's own rates from the stroke data for today, the
 * month so far or the last seven days. VehicleTravel totals mileage and duration over a given
 * range. VehicleTravelToday combines today's running totals with the device's latest status
 * readings. Each method returns an empty DTO when the device id matches no user.
 */
using Raldatro.GpsBasicsBll.Drivering;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsBasicsBll.Report;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsBasicsBll.YunZhiXing;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.DriveringDtos;
using Raldatro.LocationService.Dtos.report;
using Raldatro.LocationService.Infrastructure;
using Raldatro.XMLSystem;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Report
{
    /// <summary>
    /// 简易报表
    /// </summary>
    public class SimpleTripStatisticsBll
    {
        /// <summary>
        /// 获取当前同城统计平均值
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="type"></param>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        public SimpleTripStatisticsDto GetTripStatistics(string macid,int type, double timeZone) {

            string tongcheng = XMLAPI.confings("SameCityTrip");
             // The config value must hold at least five comma-separated entries, read in a fixed
             // order; with fewer, the index reads below throw.
             string [] tcArr =tongcheng.Split(',');
            SimpleTripStatisticsDto list = new SimpleTripStatisticsDto();
            list.ScityFuelHKM = tcArr[0];
            list.ScityIdling = tcArr[1];
            list.ScityAccelerateTime = tcArr[2];
            list.ScitySlowDownTime = tcArr[3];
            list.ScityAvgSpeed = tcArr[4];
            GpsUserBll gub = new GpsUserBll();
            GpsUser gu = gub.LoadByMacid(macid);
            // The reference values are set before this check, so an unknown macid still gets them
            // back.
            if (gu == null)
                return list;
            // The start is the UTC midnight shifted back by timeZone hours; with timeZone 8 it is
            // 16:00 UTC on the previous UTC day.
            DateTime startX = DateTime.UtcNow.Date.AddHours(-timeZone);
            DateTime endX = DateTime.UtcNow;
            if (type == 1)
            {
                // AddDays(1 - Day) steps back to the first of the month; on the 15th it subtracts
                // 14 days.
                startX = DateTime.UtcNow.AddDays(1 - DateTime.UtcNow.Day).Date.AddHours(-timeZone);
            }
            else if (type == 2)
            {
                // Going back six days from today gives seven calendar days including today.
                startX = DateTime.UtcNow.Date.AddDays(-6).AddHours(-timeZone);
            }
            GetStrokeV3Bll strokeServer = new GetStrokeV3Bll();
            DriveringV3Dto stroke = strokeServer.getStrokeV3(startX, endX, 100, macid, timeZone);
            // All the ratios below divide by totalmil, so they are only computed when it is
            // positive; otherwise the device's own figures keep their defaults.
            if (double.Parse(stroke.totalmil) > 0)
            {
                int Idling = 0;
                int emergencySpeedupTimes = 0;
                int emergencyBrakeTimes = 0;
                foreach (DriveringDataV3Dto v3 in stroke.rows)
                {
                    Idling += v3.IdlingTime;
                    emergencySpeedupTimes += v3.emergencySpeedupTimes;
                    emergencyBrakeTimes += v3.emergencyBrakeTimes;
                }
                list.Mil = stroke.totalmil;//里程
                list.Duration = stroke.totalDriveTime;//持续时间
                // The ratio is rounded to two places before scaling. For example, 300 idle out of
                // 1200 gives 0.25, then 25.
                list.Idling = Math.Round((Idling / double.Parse(stroke.totalDriveTime)), 2)*100;//怠速 百分数
                // Counts events per 10 units of mileage; 3 events over 60 gives 3*10/60 = 0.5.
                list.AccelerateTime = Math.Round((emergencySpeedupTimes *10/ double.Parse(stroke.totalmil)),1);//急加速时间
                list.SlowDownTime = Math.Round((emergencyBrakeTimes *10/ double.Parse(stroke.totalmil)), 1);//急减速时间
                // Moving time is drive time minus idling, divided by 3600 to turn seconds into
                // hours. For example, 4500 - 900 = 3600 gives 1.0.
                double minus = (double.Parse(stroke.totalDriveTime) - Idling) / 60.0 / 60.0;
                // Continuing the example, 60 mileage over 1.0 hour gives 60; zero or negative
                // moving time yields 0 instead of dividing.
                list.AvgSpeed = minus > 0 ? (int)(double.Parse(stroke.totalmil) / minus) : 0;//平均速度
                double totalfuel = double.Parse(stroke.totalfuel);
                // Fuel per 100 units of mileage; 6 fuel over 60 gives 10.00.
                list.FuelHKM = ((totalfuel / double.Parse(stroke.totalmil)) * 100).ToString("F2");//百公里油耗
                //查询油价
                YunZhiXing.GetHomeDataBll getHomeDataBll = new YunZhiXing.GetHomeDataBll();
                // The price from GetOilPrice for this device multiplied by total fuel, rounded to
                // cents.
                list.TotalPrice = Math.Round(getHomeDataBll.GetOilPrice(macid) * double.Parse(stroke.totalfuel), 2);
                list.MoneyHKM = (list.TotalPrice / double.Parse(stroke.totalmil)).ToString("F1");//油钱/公里数

            }

            return list;
        }

        /// <summary>
        /// 车辆行驶信息
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        public VehicleTravelInfoDto VehicleTravel(string macid,DateTime beginTime,DateTime endTime,int timeZone) {
            VehicleTravelInfoDto data = new VehicleTravelInfoDto();

            GpsUserBll bll = new GpsUserBll();
            GpsUser gu = bll.LoadByMacid(macid);
            if (gu == null)
                return data;
            //查询当前时间的行驶信息
            RunIndex run = new RunIndex();
            var list = run.ListRunIndex( beginTime, endTime, gu, timeZone,true);
            foreach (OperationOverviewDto item in list)
            {
                // Each row from ListRunIndex adds its mileage and elapsed time to the totals.
                data.Mil = data.Mil + item.mil;
                data.Duration = data.Duration + item.elapsedTime;
            }
          
            return data;

        }


        /// <summary>
        /// 今天数据
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        public VehicleTravelInfoTodayDto VehicleTravelToday(string macid, int timeZone)
        {
            VehicleTravelInfoTodayDto data = new VehicleTravelInfoTodayDto();

            GpsUserBll bll = new GpsUserBll();
            GpsUser gu = bll.LoadByMacid(macid);
            if (gu == null)
                return data;

            GpsStatusBll gpsStatus = new GpsStatusBll();
            GpsStatus status = gpsStatus.LoadOrDefault(macid);

            //查询里程与时长
            double mil = 0;
            double elapsedTime = 0;
            RunIndex run = new RunIndex();
            // Covers UTC midnight up to the start of the current UTC hour, since the
            // format-then-parse drops minutes and seconds. Only the first row returned is used.
            OperationOverviewDto layer = run.ListRunIndex(DateTime.UtcNow.Date,DateTime.Parse(DateTime.UtcNow.ToString("yyyy-MM-dd HH:00:00")), gu, timeZone, true).FirstOrDefault();
            if (layer != null) {
                mil = layer.mil;
                elapsedTime = layer.elapsedTime;
            }

            // Status fields without a value are reported as 0 rather than left empty.
            data.Bettery = status.BetteryV.HasValue ? status.BetteryV.Value : 0;
            data.GpsNum = status.GpsCount.HasValue ? status.GpsCount.Value : 0;
            data.GsmNum = status.GsmLevel.HasValue ? status.GsmLevel.Value : 0;
            data.Power = status.PowerV.HasValue ? status.PowerV.Value : 0;
            // With no heartbeat recorded, a fixed 1970-01-01 date is converted in its place.
            data.HeartTime = status.HeartTime.HasValue ? status.HeartTime.Value.GetTime() : DateTime.Parse("1970-01-01").GetTime();
            data.Mil = mil;
            data.Duration = elapsedTime;

            return data;
        }
    }

}
