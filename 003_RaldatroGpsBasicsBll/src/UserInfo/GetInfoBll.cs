/*
 * Assembles a StandardInfoDto for one device from three records keyed by macid: the user record,
 * the push config and the server config. The plate number, name, SIM and macid come from the user
 * record. The engine and frame numbers and the annual audit and insurance times come from the
 * server config's ServiceInfo, and the warning phone comes from the push config.
 */
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.LocationService.Dtos.GpsUserDtos;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.XMLSystem;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    /// 查询车辆资料
    /// </summary>
    public class GetInfoBll
    {
        /// <summary>
        /// 查询车辆资料
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public StandardInfoDto GetInfo(string macid)
        {
            GpsUserBll userBll = new GpsUserBll();
            GpsUserPushConfigBll pushConfigBll = new GpsUserPushConfigBll();
            GpsUserServerConfigBll serverConfigBll = new GpsUserServerConfigBll();
            var gpsUserData =  userBll.LoadByMacid(macid)  ;
            var gpsUserPushConfig = pushConfigBll.LoadOrDefault(macid);
            GpsUserServerConfig gpsUserServerConfig = serverConfigBll.LoadOrAdd(macid);
            // Each of the two times appears twice: as a DateTime in aTime and iTime, and as its
            // ToString text in annualAuditDate and insuranceDate. username repeats fullName, and
            // the brand and model fields are fixed at "0" and 0.
            StandardInfoDto result = new StandardInfoDto()
            {
                platenumber = gpsUserData.platenumber,
                annualAuditDate = gpsUserServerConfig.ServiceInfo.LimitedTime.GetDateTime().ToString(),
                insuranceDate = gpsUserServerConfig.ServiceInfo.InsuranceTime.GetDateTime().ToString(),
                fullName = gpsUserData.fullName,
                username = gpsUserData.fullName,
                engineNumber = gpsUserServerConfig.ServiceInfo.EngineNumber,
                frameno = gpsUserServerConfig.ServiceInfo.FrameNumber,
                aTime = gpsUserServerConfig.ServiceInfo.LimitedTime.GetDateTime(),
                iTime = gpsUserServerConfig.ServiceInfo.InsuranceTime.GetDateTime(),
                
                bname = "0",
                brandmodel = "0",
                bid = 0,
                modelid = 0,
                warnPhone = gpsUserPushConfig.PushTel,
                sim = gpsUserData.sim,
                macid = gpsUserData.macid,
            };

            return result;
        }
    }
}
