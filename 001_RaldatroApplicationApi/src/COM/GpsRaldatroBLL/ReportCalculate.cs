/*
 * Classifies a caller-fed sequence of GPS history records against speed thresholds and tracks the
 * odometer range over a track. The caller keeps the state between calls in ref parameters. For the
 * speed checks, lastInfo holds the anchor record: it is set on a First result and cleared when a
 * run proves too short. CalculateMil seeds a minimum and maximum mileage from the first usable
 * record and widens them with each later one.
 */
using DBAccess.Entity;
using System;
using System.Linq;

namespace COM.GpsRaldatroBLL
{
    [Obsolete("报表计算业务类待转移")]
    public class ReportCalculate
    {
        /// <summary>
        /// 行驶速度设置
        /// </summary>
        private double TravelSpeed = 5;

        /// <summary>
        /// 行驶持续时间（分钟）
        /// </summary>
        private int TravelContinuedMinutes = 3;

        /// <summary>
        /// 高速设置
        /// </summary>
        private double MaxSpeed = 120;

        /// <summary>
        /// 超速持续时间（分钟）
        /// </summary>
        private int SpeedingContinuedMinutes = 2;

        /// <summary>
        /// 计算行驶状态
        /// </summary>
        /// <param name="lastInfo">前条数据</param>
        /// <param name="item">当前数据</param>
        /// <returns></returns>
        public CalculateEnum CalculateTravel(ref gpsinfo_his lastInfo, gpsinfo_his item)
        {
            //判断是否第一条数据
            if (lastInfo == null && item.speed < TravelSpeed)
            {
                // A record below 5 is stored as the anchor. A speed of exactly 5 matches neither
                // branch and yields Skip.
                lastInfo = item;
                return CalculateEnum.First;
            }
            //判断数据是否行驶状态
            if (lastInfo != null && item.speed > TravelSpeed)
            {
                //行驶状态时间连续
                if (item.gpstime.Subtract(lastInfo.gpstime).TotalMinutes < TravelContinuedMinutes)
                {
                    //清空判断位置
                    lastInfo = null;
                    // If the move comes within 3 minutes of the anchor, the anchor is dropped so
                    // the next slow record starts over. For example, anchor 10:00 and moving at
                    // 10:02 gives 2 < 3, so Skip and reset.
                    return CalculateEnum.Skip;
                }
                // Moving at 10:05 after a 10:00 anchor is 5 minutes, so the result is Add and the
                // anchor stays for later records.
                return CalculateEnum.Add;
            }
            return CalculateEnum.Skip;
        }

        /// <summary>
        /// 计算超速状态
        /// </summary>
        /// <param name="lastInfo">上一条数据</param>
        /// <param name="item">当前数据</param>
        /// <returns></returns>
        public CalculateEnum CalculateSpeeding(ref gpsinfo_his lastInfo, gpsinfo_his item)
        {
            //判断是否第一条数据
            if (lastInfo == null && item.speed > MaxSpeed)
            {
                // Here the roles are reversed: a record above 120 becomes the anchor, and a later
                // record below 120 ends the run using the 2-minute limit.
                lastInfo = item;
                return CalculateEnum.First;
            }
            //判断数据是否行驶状态
            if (lastInfo != null && item.speed < MaxSpeed)
            {
                //行驶状态时间连续
                if (item.gpstime.Subtract(lastInfo.gpstime).TotalMinutes < SpeedingContinuedMinutes)
                {
                    //清空判断位置
                    lastInfo = null;
                    return CalculateEnum.Skip;
                }
                return CalculateEnum.Add;
            }
            return CalculateEnum.Skip;
        }

        public void CalculateMil(ref double maxMil, ref double minMil, ref gpsinfo_his lastInfo, gpsinfo_his item)
        {
            // Records are ignored if latitude, longitude or mileage is missing, or if the
            // coordinates are exactly (0, 0).
            if (item.lat != null && item.lon != null && !(item.lat == 0 && item.lon == 0) && item.mil != null)
            {
                if (lastInfo == null)
                {
                    lastInfo = item;
                    // The first usable record overwrites whatever minMil and maxMil the caller
                    // passed in, so their starting values do not matter.
                    minMil = item.mil.Value;
                    maxMil = item.mil.Value;
                }
                else
                {
                    // Each later usable record only widens the range. Readings 100, 130 and 120
                    // give min 100 and max 130.
                    maxMil = Math.Max(maxMil, item.mil.Value);
                    minMil = Math.Min(minMil, item.mil.Value);
                }

            }


        }
    }
}
