/*
 * Builds a vehicle home-screen summary for one device. GetHomeData gathers a health score from
 * current fault codes, average fuel use over recent trips, the configured oil price, and their
 * product as a cost per hundred. It also adds annual-inspection and insurance expiry, distance
 * since the start of the day, battery voltage and the earlier of two expiry dates. The helper
 * methods are public and can be called on their own, but GetHundredKilometersPrice needs the
 * values from GetAvgFuel and GetOilPrice computed first. Any exception in GetHomeData is logged
 * and turned into a null result, with the message placed in errorInfo.
 */
using Raldatro.GpsBasicsBll.CarHardWare;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.Framework.Log;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Dtos.report;
using Raldatro.LocationService.Dtos.YunZhiXingDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.GpsBasicsBll.Report;

namespace Raldatro.GpsBasicsBll.YunZhiXing
{
    public class GetHomeDataBll
    {
        /// <summary>
        /// 获取首页数据
        /// </summary>
        /// <param name="macid">macid</param>
        /// <param name="timeZone">时区</param>
        /// <param name="errorInfo">错误信息</param>
        /// <returns>成功则正常返回数据,失败time=null</returns>
        public GetHomeDataDto GetHomeData(string macid, double timeZone, ref string errorInfo)
        {
            try
            {
                GetHomeDataDto dto = new GetHomeDataDto();
                var user4sBll = new User4sConfigBll();
                var gpsStatusBll = new GpsStatusBll();
                var gpsUserBll = new GpsUserBll();
                // The GpsUser row (mode) feeds the distance and expiry fields, and the status
                // (gpsStatus) feeds battery voltage.
                var mode = gpsUserBll.LoadByMacid(macid);
                var gpsStatus = gpsStatusBll.LoadOrDefault(macid);
                
                dto.Fraction = GetFraction(macid);
                dto.AvgFuel = GetAvgFuel(macid, timeZone);
                dto.OilPrice = GetOilPrice(macid);
                // This must run after the two assignments above, because it multiplies their
                // results.
                dto.HundredKilometersPrice = GetHundredKilometersPrice(dto.AvgFuel, dto.OilPrice);

                var ret = user4sBll.GetAnnualAndInsurance(macid);

                dto.AnnualExpiredTime = ret.AnnualExpiredTime;
                dto.InsuranceExpiredTime = ret.InsuranceExpiredTime;
                // Both times are shifted back by timeZone hours. With timeZone 8 and UTC now at
                // 10:00, the start is the current UTC day's 00:00 minus 8 hours, which is 16:00
                // the day before, and the end is 02:00 on the current UTC day.
                var tiemSpan = DateTime.UtcNow.Date.AddHours(-timeZone);
                var timespan2 = DateTime.UtcNow.AddHours(-timeZone);
                //获取总里程
                List<OperationOverviewDto> listop = new RunIndex().ListRunIndex(tiemSpan, timespan2, mode, timeZone,true);
                dto.TotalDistance = 0;
                // When ListRunIndex returns no rows the distance stays 0; otherwise the first
                // row's mil is used.
                if (listop.Count() > 0)
                {
                   dto.TotalDistance  = listop.FirstOrDefault().mil;
                }
                // A battery voltage with no value reads as 0.
                dto.BetteryV = gpsStatus.BetteryV.HasValue ? gpsStatus.BetteryV.Value : 0;

                // Whichever of blockdate and out_time is earlier is reported as the expiry.
                dto.ExpirationTime = mode.blockdate < mode.out_time ? mode.blockdate.GetTime() : mode.out_time.GetTime();
                dto.ServiceTime = DateTime.UtcNow.GetTime();//从1.3版本开始拿服务器时间

                return dto;
            }
            catch (Exception ex)
            {
                // On failure the caller gets null and the message through errorInfo, which is left
                // untouched on success.
                Logger.Error(ex.Message, ex);
                errorInfo = ex.Message;
                return null;
            }
        }
        /// <summary>
        /// 获取健康分
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public string GetFraction(string macid)
        {
            CarHardWareStateBll carHardWareBll = new CarHardWareStateBll();
            var carHardWareState = carHardWareBll.LoadOrDefault(macid);

            var respository = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateObdFaultCode();
            // The score starts at 100 and loses 10 for each fault-code row found.
            int fraction = 100;
            // CurCode is a comma-separated list, and a null or empty value gives no codes.
            string[] curCodeAry = string.IsNullOrEmpty(carHardWareState.CurCode) ? new string[] { } : carHardWareState.CurCode.Split(',');
            List<int> curCodeiIntAry = new List<int>();
            foreach (var item in curCodeAry)
            {
                int id = 0;
                // Entries that do not parse as int, such as the blank left by a trailing comma,
                // are skipped.
                if (!int.TryParse(item, out id))
                {
                    continue;
                }
                curCodeiIntAry.Add(id);
            }
            int found = 0;
            List<ObdFaultCode> faultcodelist = new List<ObdFaultCode>();
            // The query runs only when at least one numeric code exists.
            if (curCodeiIntAry.Count!=0)
            {
                // Rows are counted rather than list entries, so a code repeated in CurCode is
                // counted once, and a code with no ObdFaultCode row costs nothing.
                found = respository.Query().Where(o => curCodeiIntAry.Contains(o.Id)).Count();
            }
            
            // For example, 3 matches give 70, and 11 matches give -10, which is reported as "0".
            fraction = fraction - found * 10;
            string strFraction = fraction < 0 ? "0" : fraction.ToString("F0");
            return strFraction;
        }
        /// <summary>
        /// 获取平均油耗
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public double GetAvgFuel(string macid , double timeZone)
        {
            GetStrokeBll bll = new GetStrokeBll();
            // Passes 20 and the time zone to GetStroke; the totals below sum over every trip it
            // returns.
            var list = bll.GetStroke(macid, 20, timeZone);
            double fuelTotal = 0;
            double distanceTotal = 0;
            foreach (var o in list)
            {
                fuelTotal += o.totalfuelUsed;
                distanceTotal += o.distance;
            }
            double vs = 0;
            // With no distance the result is 0 instead of a division by zero.
            if (distanceTotal == 0)
            {
                vs = 0;
            }
            else
            {
                // This gives fuel per 100 units of distance. For example, 40 fuel over 500
                // distance gives 500/40 = 12.5, and 100/12.5 = 8. With distance but zero fuel, the
                // inner division yields infinity and the result becomes 0.
                vs = 100.00 / (distanceTotal / fuelTotal);
            }
            return  vs;
        }

        /// <summary>
        /// 获取油价
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public double GetOilPrice(string macid)
        {
            // Reads OilPrice from the config that LoadOrAdd returns for the macid.
            return new GpsUserServerConfigBll().LoadOrAdd(macid).OilPrice;
        }
        /// <summary>
        /// 获取百公里价格
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public double GetHundredKilometersPrice(double AvgFuel, double OilPrice)
        {
            // For example, 8 per hundred at a price of 7.5 gives 60.
            return AvgFuel * OilPrice;
        }
    }
}
