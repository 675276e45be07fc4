using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.report;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.GpsBasicsBll.UserInfo;

namespace Raldatro.GpsBasicsBll.Report
{
    /// <summary>
    /// 能效仪表盘-里程-微信MAX数据查询接口
    /// </summary>
    public class RunIndexWechatMaxBll
    {
        /// <summary>
        /// 能效仪表盘-里程数据
        /// </summary>
        /// <param name="time">开始时间</param>
        /// <param name="way">运行查询方式(0 周,1 月,2 年)</param>
        /// <param name="timeZone">时区 默认传0过来</param>
        public RunIndexWechatMaxDto GetData(string macid, DateTime time, int way, double timeZone)
        {
            RunIndexWechatMaxDto rs = new RunIndexWechatMaxDto();
            GpsUserBll bll = new GpsUserBll();
            var gpsUser = bll.LoadByMacid(macid);
            // An unknown device returns an empty dto, not null.
            if (gpsUser == null)
                return rs;
            DateTime beginTime = DateTime.UtcNow;
            DateTime endTime = DateTime.UtcNow;

            // The weekly mode covers the last seven UTC days up to the current whole hour, for
            // example six days back at midnight through 14:00 today; the monthly mode (and any
            // unknown way) covers the month up to today the same way. The yearly mode leaves
            // begin and end both at now.
            switch (way) //运行查询方式(0 周,1 月,2 年)
            {
                case 0:
                    beginTime = DateTime.UtcNow.Date.AddDays(-6);
                    endTime = DateTime.Parse(DateTime.UtcNow.ToString("yyyy-MM-dd HH:00:00"));
                    break;

                default:
                case 1:
                    beginTime = DateTime.UtcNow.Date.AddMonths(-1).AddDays(1);
                    endTime = DateTime.Parse(DateTime.UtcNow.ToString("yyyy-MM-dd HH:00:00"));
                    break;

                case 2:
                    break;
            }

            //获得行驶里程|里程趋势图|油耗趋势图数据
            List<OperationOverviewDto> list = new RunIndex().ListRunIndex(beginTime, endTime, gpsUser, timeZone, true);

            //最终传递给前端的数据集合
            List<RunIndexData> omil = new List<RunIndexData>();
            List<RunIndexData> ochao = new List<RunIndexData>();
            List<RunIndexData> ozan = new List<RunIndexData>();


            foreach (OperationOverviewDto o1 in list)
            {
                omil.Add(new RunIndexData() { date = o1.SpecificTime.GetTime(), value = o1.mil });
                ochao.Add(new RunIndexData() { date = o1.SpecificTime.GetTime(), value = o1.chaoSuCounts });
                ozan.Add(new RunIndexData() { date = o1.SpecificTime.GetTime(), value = o1.stopCount });
            }

            
            //赋值速度阀值
            double speedLimit = 120;
            GpsUserServerConfigBll configServerBll = new GpsUserServerConfigBll();
            GpsUserServerConfig config = configServerBll.LoadOrDefault(macid);
            if (config != null)
            {
                speedLimit = config.SpeedLimit.HasValue ? config.SpeedLimit.Value : 120;
            }

            double mil = 0;
            double elapsedTime = 0;
            // Today's figures come from a separate query covering midnight UTC to the current
            // whole hour, and only its first entry is used.
            OperationOverviewDto one = new RunIndex().ListRunIndex(DateTime.UtcNow.Date, DateTime.Parse(DateTime.UtcNow.ToString("yyyy-MM-dd HH:00:00")), gpsUser, timeZone, true).FirstOrDefault();
            if (one != null)
            {
                mil = one.mil;
                elapsedTime = one.elapsedTime;
            }

            //今日数据
            rs.mil = omil;
            rs.chaoSu = ochao;
            rs.speedLimit = speedLimit;
            rs.todayMil = mil;
            // elapsedTime is divided by 60 and rounded, for example 150 becomes 3. Math.Round uses
            // banker's rounding, so 2.5 becomes 2.
            rs.elapsedTime = (int)Math.Round(elapsedTime/60 );
            return rs;
        }
    }
}
