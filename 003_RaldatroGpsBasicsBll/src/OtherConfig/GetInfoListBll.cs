/*
 * Builds a vehicle service summary for one device from three sources: its service settings
 * (created if absent via LoadOrAdd), its user record, and its current mileage from status.
 * Remaining distances for maintenance, tyres, brakes and oil are target mileage minus current
 * mileage. Insurance and annual inspection dates become day counts with a text prefix.
 */
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.OtherConfig;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Repositories;
using System;

namespace Raldatro.GpsBasicsBll.OtherConfig
{
    public class GetInfoListBll
    {
        public GetInfoListDto GetInfoList(string macid)
        {
            GpsStatusBll statusBll = new GpsStatusBll();

            var repoFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var configRepo = repoFactory.CreateGpsUserServerConfig();

            GpsUserServerConfig userServerConfigModel = new GpsUserServerConfigBll().LoadOrAdd(macid);

            GpsUser userModel = new GpsUserBll().LoadByMacid(macid);

            var dataResult = new
            {
                macid = userModel.macid,
                mantanceTime = userServerConfigModel.ServiceInfo.MaintainTime,
                licensePlateNumber = userModel.platenumber,
                userServerConfigModel.ServiceInfo.MaintainMil,
                carBrand = userModel.fullName,
                suranceDate = userServerConfigModel.ServiceInfo.InsuranceTime,
                auditDate = userServerConfigModel.ServiceInfo.LimitedTime
            };

            var gpsStatusModel = statusBll.LoadOrDefault(dataResult.macid);

            // Mileage defaults to 0 when status has none, so the remaining values then equal the
            // targets. Values are formatted with F0 and go negative once passed; for example,
            // MaintainMil 5000 and Mil 4200.6 give "799".
            double currentMil = 0;
            if (gpsStatusModel.Mil.HasValue)
                currentMil = gpsStatusModel.Mil.Value;

            // Today is the UTC date, with the time cut off by a round trip through the short date
            // string. Each span is the target date minus today's midnight.
            var timeSpan_surance = dataResult.suranceDate.GetDateTime() - DateTime.Parse(DateTime.UtcNow.ToShortDateString());
            var timeSpan_audit = dataResult.auditDate.GetDateTime() - DateTime.Parse(DateTime.UtcNow.ToShortDateString());

            GetInfoListDto result = new GetInfoListDto()
            {
                nextMantanceMil = (dataResult.MaintainMil - currentMil).ToString("F0"),
                insurance = (timeSpan_surance.TotalDays > 0 ? "距过期还有" : "已超过") + Math.Abs(Math.Floor(timeSpan_surance.TotalDays)).ToString(),
                annual = (timeSpan_audit.TotalDays > 0 ? "距过期还有" : "已超过") + Math.Abs(Math.Floor(timeSpan_audit.TotalDays)).ToString(),
                tireReplace = (userServerConfigModel.ServiceInfo.TireReplace - currentMil).ToString("F0"),
                brakeReplace = (userServerConfigModel.ServiceInfo.BrakeReplace - currentMil).ToString("F0"),
                oilReplace = (userServerConfigModel.ServiceInfo.OilReplace - currentMil).ToString("F0"),
                stel = ""
            };

            return result;
        }
    }
}
