/*
 * Saves a device's profile from a SetStandardInfoDto into three records keyed by macid. Service
 * dates and engine and frame numbers go to the server config, plate and name go to the user
 * record, and the warning phone goes to the push config. All updates share one unit of work that
 * is committed at the end. Any exception is logged and returns false; otherwise the result is true
 * whatever count the commit returns.
 */
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsBasicsBll.Optimization.ServiceProviders;
using Raldatro.LocationService.Dtos.GpsUserDtos;
using System;
using System.Linq;
using Raldatro.Framework.Log;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.XMLSystem;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    /// 设置gps用户，设备资料
    /// </summary>
    public class SetInfoBll
    {
        /// <summary>
        /// 设置gps用户，设备资料
        /// </summary>
        /// <returns></returns>
        public bool SetInfo(SetStandardInfoDto model)
        {
            try
            {
                if (model == null) return false;
                IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var gpsUserRepository = factory.CreateGpsUser();
                var pushConfigRepository = factory.CreateGpsUserPushConfig();
                var serverConfigRepository = factory.CreateGpsUserServerConfig();

                GpsUserServerConfigBll serverConfigBll = new GpsUserServerConfigBll();
                GpsUserServerConfig gpsUserServerConfig = serverConfigBll.LoadOrAdd(model.macid);
                // This block runs when either date is given. A missing date is stored as 0, and
                // both push counters restart at 0.
                if (model.itime != null || model.atime != null)
                {
                    gpsUserServerConfig.ServiceInfo.InsuranceTime = model.itime.HasValue ? model.itime.Value.GetTime() : 0;
                    gpsUserServerConfig.ServiceInfo.PushInsuranceCount = 0;
                    gpsUserServerConfig.ServiceInfo.LimitedTime = model.atime.HasValue ? model.atime.Value.GetTime() : 0;
                    gpsUserServerConfig.ServiceInfo.PushLimitedCount = 0;

                    // ServicesSetBll.Add is called with the macid, and the whole model is logged
                    // as JSON.
                    new ServicesSetBll().Add(gpsUserServerConfig.Macid);

                    Logger.Info(model.ToJson(), null);
                }

                // Engine and frame numbers are written on every call, including null values from
                // the model.
                gpsUserServerConfig.ServiceInfo.EngineNumber = model.engineno;
                gpsUserServerConfig.ServiceInfo.FrameNumber = model.frameno;
                serverConfigRepository.Update(gpsUserServerConfig);

                var user = gpsUserRepository.Query().FirstOrDefault(c => c.macid == model.macid);

                user.platenumber = model.platenumber;
                user.fullName = model.fullName;
                gpsUserRepository.Update(user);
                // The push config is loaded or added and then updated only when a warning phone is
                // supplied; an empty phone keeps the stored number.
                if (!string.IsNullOrEmpty(model.warnPhone))
                {
                    var gpsUserPushConfig = new GpsUserPushConfigBll().LoadOrAdd(model.macid);
                    gpsUserPushConfig.PushTel = model.warnPhone;
                    pushConfigRepository.Update(gpsUserPushConfig);
                }

                factory.GetUnitOfWork().Commit();
                return true;
            }
            catch (Exception exc)
            {
                Logger.Error(exc.Message, exc);
            }
            return false;
        }
    }
}
