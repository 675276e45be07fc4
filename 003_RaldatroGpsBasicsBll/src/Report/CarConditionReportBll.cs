/*
 * Produces the vehicle condition report for one device: GetCarConditionReport resolves the user's
 * macid, GetData gathers hardware readings, and each reading becomes a numbered DTO of P values
 * rendered as text. GetData reads the Redis cache through GetRedis only when the end time is close
 * to the current hour. It always reads the day-keyed Mongo repositories through GetMongo, then
 * sorts the combined readings by StateTime. Both readers keep only readings whose StateTime lies
 * between beginTime and endTime, inclusive at both ends.
 */
using Raldatro.Framework.Log;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Reports;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.report;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Infrastructure.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Report
{
    public class CarConditionReportBll
    {

        /// <summary>
        /// 车况报表接口
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="gpsId"></param>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        public List<GetCarConditionDto> GetCarConditionReport(DateTime startTime, DateTime endTime, Guid gpsId, double timeZone)
        {
            // An empty id gives null while an unknown user gives an empty list.
            if (gpsId == Guid.Empty) return null;

            // Widens the end to the last second of its hour, so 10:00 becomes 10:59:59, before
            // GetData uses it.
            endTime = endTime.AddMinutes(59).AddSeconds(59);
            GpsUserBll gpsUserBll = new GpsUserBll();
            var gpsUser = gpsUserBll.LoadById(gpsId);
            if (gpsUser == null) return new List<GetCarConditionDto>();

            List<CarHardWareData> data = GetData(gpsUser.macid, startTime, endTime);//查询车况数据

            List<GetCarConditionDto> result = new List<GetCarConditionDto>();//返回数据

            int number = 0;
            foreach (CarHardWareData item in data)
            {
                number++;
                GetCarConditionDto carCodition = new GetCarConditionDto();

                // Rows are numbered from 1 in StateTime order.
                carCodition.NumberId = number;//自增

                // The reading time is converted with GetTime before it goes into the DTO.
                carCodition.StateTime = item.StateTime.GetTime();//车况的状态时间

                // Each nullable reading becomes its value as text, or an empty string when absent,
                // so a missing sensor shows as a blank column.
                carCodition.P1 = item.PId.P1.HasValue ? item.PId.P1.Value.ToString() : "";//汽车水温
                carCodition.P2 = item.PId.P2.HasValue ? item.PId.P2.Value.ToString() : "";//汽车引擎转速
                carCodition.P3 = item.PId.P3.HasValue ? item.PId.P3.Value.ToString() : "";//汽车0-25km算不同的平均每百公里油耗
                carCodition.P6 = item.PId.P6.HasValue ? item.PId.P6.Value.ToString() : "";


                // P10, P11 and P13 are formatted with two decimals, so 12.5 becomes "12.50"; the
                // other fields use the default ToString.
                carCodition.P10 = item.PId.P10.HasValue ? item.PId.P10.Value.ToString("f2") : "";//进气室压力（温度）
                carCodition.P11 = item.PId.P11.HasValue ? item.PId.P11.Value.ToString("f2") : "";//汽车当前车速（km/h）
                carCodition.P12 = item.PId.P12.HasValue ? item.PId.P12.Value.ToString() : "";//汽车瞬间每百公里油耗

                carCodition.P18 = item.PId.P18.HasValue ? item.PId.P18.Value.ToString() : "";//汽车上次清除故障码后行驶的里程
                carCodition.P13 = item.PId.P13.HasValue ? item.PId.P13.Value.ToString("f2") : "";//节气门位置传感器1开度（数据未加混合油电计算）
                carCodition.P5 = item.PId.P5.HasValue ? item.PId.P5.Value.ToString() : "";//汽车发动机负荷
                carCodition.P4 = item.PId.P4.HasValue ? item.PId.P4.Value.ToString() : "";//汽车已发送故障指示灯灯亮的情况下的总行驶公里数
                // P19 is always left empty.
                carCodition.P19 = "";//根据油量计算的剩余油量

                // A total mileage above 500000 is shown blank: 600000 gives "", while 123456 gives
                // "123456"; a missing value is also blank.
                carCodition.P9 = item.PId.P9.HasValue?item.PId.P9.Value> 500000? "" :item.PId.P9.Value.ToString():"";//行驶里程总里程



                result.Add(carCodition);
            }
            return result;



        }
        public List<CarHardWareData> GetData(string macid, DateTime beginTime, DateTime endTime)
        {

            EquipmentKey equipmentKeyBll = new EquipmentKey();
            DateTime beginTimeHH = equipmentKeyBll.GetTimeHH(DateTime.UtcNow); //获取当前时间的HH时间
            DateTime endTimeHH = equipmentKeyBll.GetTimeHH(endTime);//验证时间是否落在前一个小时.

            List<CarHardWareData> result = new List<CarHardWareData>();

            // This uses the same cache window as the ACC report: if GetTimeHH gives 14:00 for now
            // and 13:00 for the end, the difference of 1 reads Redis too, while 2 or more skips
            // it.
            if (beginTimeHH.Subtract(endTimeHH).TotalHours <= 1)//时间范围在1小时内
            {
                List<string> keyRedis = equipmentKeyBll.GetCacheKey(macid, beginTime, endTime);
                Logger.DebugFormat("经过key:{0}", keyRedis.ToJson());
                result.AddRange(GetRedis(beginTime, endTime, keyRedis));
                Logger.DebugFormat("结束redis");
            }
            Logger.DebugFormat("经过mongo");
            // Mongo day keys are built and read on every request.
            Dictionary<DateTime, List<string>> keyMongo = equipmentKeyBll.GetDayKey(macid, beginTime, endTime);
            Logger.DebugFormat("结束mongo");
            result.AddRange(GetMongo(beginTime, endTime, keyMongo));
            // Redis readings are added first, so this sort puts both sources into one time order.
            result = result.OrderBy(row => row.StateTime).ToList();
            return result;
        }

        /// <summary>
        /// 读取mongo
        /// </summary>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <param name="keyList"></param>
        /// <returns></returns>
        public List<CarHardWareData> GetMongo(DateTime beginTime, DateTime endTime, Dictionary<DateTime, List<string>> keyList)
        {
            List<CarHardWareData> result = new List<CarHardWareData>();
            foreach (var dayKeys in keyList)
            {
                // One repository is created per day key and loaded with all of that day's keys at
                // once; null documents are skipped.
                IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var tempRepository = repositoryFactory.CreateCarHardWareHis(dayKeys.Key);

                var list = tempRepository.Load(dayKeys.Value.ToArray());

                foreach (var item in list)
                {
                    if (item == null) continue;
                    result.AddRange(item.Data);
                }
            }
            // Range filtering happens only after all days are loaded, comparing DateTime values
            // inclusively.
            List<CarHardWareData> temp = result.Where(row => row.StateTime >= beginTime && row.StateTime <= endTime).ToList();
            return temp;
        }
        /// <summary>
        /// 读取Redis
        /// </summary>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <param name="keys"></param>
        /// <returns></returns>
        public List<CarHardWareData> GetRedis(DateTime beginTime, DateTime endTime, List<string> keys)
        {
            List<CarHardWareData> result = new List<CarHardWareData>();
            Optimization.Reports.GpsOBDHisBll gpsOBDHisBll = new Optimization.Reports.GpsOBDHisBll();
            foreach (string key in keys)
            {
                var tempData = gpsOBDHisBll.Get(key);
                Logger.DebugFormat("经过redis循环:{0}", tempData.ToJson());
                // Keys without cached data are skipped.
                if (tempData == null) continue;
                result.AddRange(tempData);
            }

            // The same inclusive StateTime range is applied to the cached readings.
            List<CarHardWareData> temp = result.Where(row => row.StateTime >= beginTime && row.StateTime <= endTime).ToList();
            return temp;
        }
    }
}
