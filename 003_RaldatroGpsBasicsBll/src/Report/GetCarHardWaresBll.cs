/*
 * Builds a vehicle hardware report for one device id from its stored hardware state, service
 * configuration and status. The comma-separated current fault codes are parsed to integers and
 * matched against fault-code rows. Each matched row lowers a score that starts at 100 by 10
 * points. Insurance and annual-review dates are rendered as short dates or as an expired marker,
 * and the results go into a GetCarHardWaresDto with zero wash and waxing counts.
 */
using Raldatro.GpsBasicsBll.CarHardWare;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.CarHardWare;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Infrastructure.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Report
{
    public class GetCarHardWaresBll
    {
        /// <summary>
        /// 获取车辆硬件-返回
        /// </summary>
        /// <returns></returns>
        public GetCarHardWaresDto GetCarHardWares(string macid)
        {
            var carHardWareStateBll = new CarHardWareStateBll();
            var carHardWareState = carHardWareStateBll.LoadOrDefault(macid);

            var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserServerConfigRepository = repFactory.CreateGpsUserServerConfig();
            var gpsUserServerConfigBll = new GpsUserServerConfigBll();
            var gpsUserServerConfig = gpsUserServerConfigBll.LoadOrAdd(macid);

            var repFactory2 = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var obdFaultCodeReposity = repFactory2.CreateObdFaultCode();

            var fraction = 100;
            var gpsStatusBll = new GpsStatusBll();
            var gpsStatus = gpsStatusBll.LoadOrDefault(macid);
            // A null or empty code string yields no codes; Int32.Parse throws on any non-numeric
            // piece, such as the empty entry a trailing comma leaves in "12,34,".
            var obdresult = string.IsNullOrEmpty(carHardWareState.CurCode) ? new string[0] : carHardWareState.CurCode.Split(',');
            var curCodeiIntAry = new int[obdresult.Length];
            for (int i = 0; i < obdresult.Length; i++)
            {
                curCodeiIntAry[i] = Int32.Parse(obdresult[i]);
            }
            List<ObdFaultCode> queryList = new List<ObdFaultCode>();
            // Lists above this size are split by Subsection.ArraySub into chunks of 2000, each
            // chunk queried separately and the results concatenated; smaller lists use one
            // Contains query.
            if (curCodeiIntAry.Length > 21000)
            {
                var subsection = new Subsection();//修复sql最大参数数量问题
                var arrayIntList = subsection.ArraySub(curCodeiIntAry, 2000);
                foreach (var item in arrayIntList)
                {
                    queryList.AddRange(obdFaultCodeReposity.Query().Where(o => item.Contains(o.Id)).ToList());
                }
            }
            else
            {
                queryList = obdFaultCodeReposity.Query().Where(o => curCodeiIntAry.Contains(o.Id)).ToList();
            }
            //剩余公祖数
            var cMileage = (gpsUserServerConfig.ServiceInfo.MaintainMil - (gpsStatus.Mil.HasValue ? gpsStatus.Mil.Value : 0)) + "公里";
            //剩余天数-时间计算
            var cDays = (gpsUserServerConfig.ServiceInfo.MaintainTime.GetDateTime() - DateTime.UtcNow).Days + "天";
            //商业保险到期时间
            var cInsuranceDate = gpsUserServerConfig.ServiceInfo.InsuranceTime.GetDateTime() < DateTime.UtcNow ? "已过期" : gpsUserServerConfig.ServiceInfo.InsuranceTime.GetDateTime().ToShortDateString();
            //年审到期时间
            var cReviewDate = gpsUserServerConfig.ServiceInfo.LimitedTime.GetDateTime() < DateTime.UtcNow ? "已过期" : gpsUserServerConfig.ServiceInfo.LimitedTime.GetDateTime().ToShortDateString();
            //车辆硬件分数, 故障码每条扣10分
            fraction = fraction - queryList.Count() * 10;
            // The score counts matched rows, not parsed codes, so in the single-query path a code
            // listed twice deducts 10 once. 3 matches give 70; 12 give -20, which is shown as "0".
            var cFraction = fraction < 0 ? "0" : fraction.ToString("F0");
            //返回数据组装
            var dto = new GetCarHardWaresDto
            {
                macid = macid,
                iTime = cInsuranceDate,
                aTime = cReviewDate,
                fraction = cFraction,
                 
                carWashNumber = 0,//洗车次数
                WaxingNumber = 0//打蜡次数
            };
            return dto;

        }


    }

}
