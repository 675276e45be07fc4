/*
 * Serves IoT query calls. CheckMacid and CheckMacidInfo check a device, and CheckTime checks a
 * time range. Both return DTOs with success, errorCode and errorDescribe. CheckTime also returns
 * the parsed start and end times used as the DateTime inputs of the report methods. Each report
 * method loads the device by macid, calls a report service with the session's language and time
 * zone, and maps each row to a flat DTO. It returns an empty list when the service returns null or
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Data.Common;
using Raldatro.GpsModel;

using Raldatro.GpsModel;
using Raldatro.GpsModel.MultiMedia;

using Raldatro.LocationService.Infrastructure;

using Raldatro.GpsBasicsBll.Account;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsBasicsBll.Report;
using Raldatro.GpsBasicsBll.Authe;

namespace Raldatro.GpsBasicsBll.Iot
{
    public class QueryApiBll
    {
        /// <summary>
        /// Shared loader used by CheckMacid. The report methods create their own GpsUserBll
        /// instead.
        /// </summary>
        public GpsUserBll gpsServer = new GpsUserBll();
        /// <summary>
        /// Check设备号
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public LocationService.Dtos.Iot.QueryApiDto.DY_CheckMacidDto CheckMacid(string macid, LogingSession session)
        {
            var userInfo = gpsServer.LoadByMacid(macid);
            return CheckMacidInfo(userInfo, session);
        }
        public LocationService.Dtos.Iot.QueryApiDto.DY_CheckMacidDto CheckMacidInfo(GpsUser macidInfo, LogingSession session)
        {
            var result = new LocationService.Dtos.Iot.QueryApiDto.DY_CheckMacidDto();
            // macidInfo is set even on failure, so callers can read it whatever the outcome.
            result.macidInfo = macidInfo;

            // Checks run in order, and the first failure wins: code 1 for not found, 4 for
            // expired, then the permission codes.
            if (macidInfo == null)
            {
                result.success = false;
                result.errorCode = 1;
                result.errorDescribe = "设备号不存在";
                return result;
            }

            if (!ProvingServerBll.ProvingDeviceExpire(macidInfo.macid))
            {
                result.success = false;
                result.errorCode = 4;
                result.errorDescribe = "设备到期";
                return result;

            }

            var verificationResult = new BusinessVerification().IsUseEquipment(session, macidInfo.Id);
            // Only NoPower (2), ExperienceAccount (401) and NotExist (1) are mapped. Any other
            // non-Success value falls through to the passing result.
            if (verificationResult != VerificationEnum.Success)
            {
                if (verificationResult == VerificationEnum.NoPower)
                {
                    result.success = false;
                    result.errorCode = 2;
                    result.errorDescribe = "权限不足";
                    return result;
                }
                else if (verificationResult == VerificationEnum.ExperienceAccount)
                {
                    result.success = false;
                    result.errorCode = 401;
                    result.errorDescribe = "体验用户";
                    return result;
                }
                else if (verificationResult == VerificationEnum.NotExist)
                {
                    result.success = false;
                    result.errorCode = 1;
                    result.errorDescribe = "设备号无效";
                    return result;
                }
            }
            result.success = true;
            result.errorCode = 0;
            result.errorDescribe = "通过";


            return result;
        }

        /// <summary>
        /// 验证时间
        /// </summary>
        /// <param name="startTimeS"></param>
        /// <param name="endTimeS"></param>
        /// <param name="day"></param>
        /// <returns></returns>
        public LocationService.Dtos.Iot.QueryApiDto.DY_CheckTime CheckTime(string startTimeS, string endTimeS, int day)
        {
            // An empty start defaults to today's UTC midnight, and an empty end to the current UTC
            // time.
            DateTime startTime = String.IsNullOrEmpty(startTimeS) ? DateTime.UtcNow.Date : startTimeS.GetDateTime();
            DateTime endTime = String.IsNullOrEmpty(endTimeS) ? DateTime.UtcNow : endTimeS.GetDateTime();
            var result = new LocationService.Dtos.Iot.QueryApiDto.DY_CheckTime();
            double days = endTime.Subtract(startTime).TotalDays;
            // Fractional days count. With day = 7, a span of 7.5 days is rejected and exactly 7.0
            // passes. An end before the start gives a negative span, which passes.
            if (days > day)
            {
                result.success = false;
                result.errorCode = 6;
                // On failure, startTime and endTime are left unset in the result.
                result.errorDescribe = string.Format("时间跨度超过{0}天", day);
                return result;
            }
            result.success = true;
            result.errorCode = 0;
            result.errorDescribe = "通过";
            result.startTime = startTime;
            result.endTime = endTime;
            return result;
        }

        /// <summary>
        /// 获取点火熄火报表
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="session"></param>
        /// <param name="accState"></param>
        /// <returns></returns>
        public List<LocationService.Dtos.Iot.QueryApiDto.DY_ACCRecordDto> ACCRecord(string macid, DateTime startTime, DateTime endTime, LogingSession session, string accState)
        {
            var result = new List<LocationService.Dtos.Iot.QueryApiDto.DY_ACCRecordDto>();
            var user = new GpsUserBll().LoadByMacid(macid);
            // accState is passed through to ACCReport, which filters by it.
            var list = new ACCReportBll().ACCReport(user.Id, startTime, endTime, accState, session.language, session.timeZone);
            if (list == null || list.Count == 0)
                return result;
            foreach (var item in list)
            {
                result.Add(new LocationService.Dtos.Iot.QueryApiDto.DY_ACCRecordDto()
                {
                    macid = user.macid,
                    duration = item.Duration,
                    accState = item.AccStateInt,
                    endTime = item.endDateL,
                    second = item.DurationInt,
                    startTime = item.beginDateL
                });
            }
            return result;
        }

        /// <summary>
        /// 获取停留记录
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="session"></param>
        /// <param name="mapType"></param>
        /// <param name="minute"></param>
        /// <returns></returns>
        public List<LocationService.Dtos.Iot.QueryApiDto.DY_ParkRecordDto> ParkRecord(string macid, DateTime startTime, DateTime endTime, LogingSession session, string mapType, int minute)
        {
            var result = new List<LocationService.Dtos.Iot.QueryApiDto.DY_ParkRecordDto>();
            var user = new GpsUserBll().LoadByMacid(macid);
            // minute is passed to GetStayDetailList as its stay-length setting, along with mapType
            // for the coordinate output.
            var list = new StayDetail().GetStayDetailList(startTime, endTime, user, session.language, session.timeZone, mapType, minute);
            if (list == null || list.Count == 0)
                return result;
            foreach (var item in list)
            {
                result.Add(new LocationService.Dtos.Iot.QueryApiDto.DY_ParkRecordDto()
                {

                    fullName = item.fullName,
                    earthLat = item.olat,
                    earthLon = item.olon,
                    endTime = item.endDateL,
                    startTime = item.beginDateL,
                    lat = item.lat,
                    lon = item.lon,
                    duration = item.stopCar,
                    second = item.second
                });
            }
            return result;
        }

        /// <summary>
        /// 运营概况
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="session"></param>
        /// <returns></returns>
        public List<LocationService.Dtos.Iot.QueryApiDto.DY_MileageStatisticsDto> MileageStatistics(string macid, DateTime startTime, DateTime endTime, LogingSession session)
        {
            var result = new List<LocationService.Dtos.Iot.QueryApiDto.DY_MileageStatisticsDto>();
            var user = new GpsUserBll().LoadByMacid(macid);
            // Passes the session time zone and a true flag to ListRunIndex. Each row becomes one
            // statistics entry.
            var list = new RunIndex().ListRunIndex(startTime, endTime, user, session.timeZone, true);
            if (list == null || list.Count == 0)
                return result;
            foreach (var item in list)
            {
                result.Add(new LocationService.Dtos.Iot.QueryApiDto.DY_MileageStatisticsDto()
                {
                    fenceIn = item.PFencIn,
                    fenceOut = item.PFencOuter,
                    fullName = item.fullName,
                    macid = macid,
                    mil = item.mil,
                    objectid = item.userId.ToString(),
                    overspeedTimes = item.chaoSuCounts,
                    parkTimes = item.stopCount,
                    second = item.elapsedTime,
                    date = item.TimeOfDay
                });
            }
            return result;
        }
    }
}
