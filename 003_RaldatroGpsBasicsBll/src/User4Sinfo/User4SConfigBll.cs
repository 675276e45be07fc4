/*
 * Reads and writes per-device service reminders kept in the ServiceInfo of a GpsUserServerConfig
 * from GpsUserServerConfigBll.LoadOrAdd: insurance expiry, annual inspection expiry, next
 * maintenance time and mileage, and replacement mileages. Each update method loads that config and
 * sets one or more times, resetting their push counters to zero. It then calls ServicesSetBll.Add
 * for the device, marks the config for update and commits the factory's unit of work. The read
 * methods turn stored times back into dates and measure them in days from the current UTC date, or
 * measure mileage targets against the device's current mileage from GpsStatusBll.
 */
using System;
using System.Linq;
using Raldatro.Framework.Infrastructure;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos.GpsUser4SDtos;
using DBAccess.Entity;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.Framework.Log;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsBasicsBll.Optimization.ServiceProviders;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Dtos.YunZhiXingDtos;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsBasicsBll.OtherConfig;

namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    public class User4sConfigBll
    {

        /// <summary>
        /// 通过设备编号修改保险到期时间
        /// </summary> 
        public bool UpdateInsuranceInfo(string macid, DateTime suranceDate)
        {
            // Any exception from loading, updating or committing is logged and returned as false,
            // so callers cannot tell a thrown error from a save that wrote nothing.
            try
            {
                var fac = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var repconfig = fac.CreateGpsUserServerConfig();
                GpsUserServerConfig config = new GpsUserServerConfigBll().LoadOrAdd(macid);
                config.ServiceInfo.InsuranceTime = suranceDate.GetTime();
                // The push counter for this reminder goes back to zero together with the new date,
                // so a count kept for the earlier date is not carried over.
                config.ServiceInfo.PushInsuranceCount = 0;
                new ServicesSetBll().Add(macid);
                repconfig.Update(config);
                // Success means the commit reported at least one affected row; a commit that
                // writes nothing returns false.
                return fac.GetUnitOfWork().Commit() > 0;
            }
            catch (Exception ex)
            {
                Logger.Error("通过设备编号修改保险到期时间异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 通过设备编号修改年审到期时间
        /// </summary>
        /// <param name="Annual">年审到期时间数据</param>
        /// <returns>是否修改</returns>
        public bool UpdateLimitedInfo(string macid, DateTime Annual)
        {
            try
            {
                var fac = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var repconfig = fac.CreateGpsUserServerConfig();
                GpsUserServerConfig config = new GpsUserServerConfigBll().LoadOrAdd(macid);
                config.ServiceInfo.LimitedTime = Annual.GetTime();
                config.ServiceInfo.PushLimitedCount = 0;
                new ServicesSetBll().Add(macid);
                repconfig.Update(config);
                return fac.GetUnitOfWork().Commit() > 0;
            }
            catch (Exception ex)
            {
                Logger.Error("通过设备编号修改年审到期时间异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 通过设备编号修改下次保养时间
        /// </summary>
        /// <param name="mantanceDate">下次保养时间数据</param>
        /// <returns>是否修改</returns>
        public bool UpdateMaintainInfo(string macid, DateTime mantanceDate)
        {
            try
            {
                var fac = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var repconfig = fac.CreateGpsUserServerConfig();
                GpsUserServerConfig config = new GpsUserServerConfigBll().LoadOrAdd(macid);
                config.ServiceInfo.MaintainTime = mantanceDate.GetTime();
                config.ServiceInfo.PushMaintainCount = 0;
                new ServicesSetBll().Add(macid);
                repconfig.Update(config);
                return fac.GetUnitOfWork().Commit() > 0;
            }
            catch (Exception ex)
            {
                Logger.Error("通过设备编号修改下次保养时间异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 通过设备编号修改下次保养时间，保养里程
        /// </summary>
        /// <returns>是否修改</returns>
        public bool UpdateMaintainAndMilInfo(string macid, DateTime mantanceDate, int mantanceMil)
        {
            try
            {
                var fac = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var repconfig = fac.CreateGpsUserServerConfig();
                GpsUserServerConfig config = new GpsUserServerConfigBll().LoadOrAdd(macid);
                // Time and mileage are written together but share the single PushMaintainCount,
                // the same counter UpdateMaintainInfo resets.
                config.ServiceInfo.MaintainTime = mantanceDate.GetTime();
                config.ServiceInfo.MaintainMil = mantanceMil;
                config.ServiceInfo.PushMaintainCount = 0;
                new ServicesSetBll().Add(macid);
                repconfig.Update(config);
                return fac.GetUnitOfWork().Commit() > 0;
            }
            catch (Exception ex)
            {
                Logger.Error("通过设备编号修改下次保养时间，保养里程异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 通过设备编号修改年审到期时间和保险时间和车牌
        /// </summary>
        /// <param name="model">保险和年审时间数据</param>
        /// <returns>是否修改</returns>
        public bool UpdateSetTime(GpsUser4SDto model)
        {
            // Unlike the single-field updates, this method has no try/catch, so repository or
            // commit exceptions reach the caller; only a null model is turned into false.
            if (model == null)
                return false;
            var fac = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repconfig = fac.CreateGpsUserServerConfig();
            var repUser = fac.CreateGpsUser();
            GpsUserServerConfig config = new GpsUserServerConfigBll().LoadOrAdd(model.macid);
            var userbll = new GpsUserBll();
            var gpsModel = userbll.LoadByMacid(model.macid);
            config.ServiceInfo.InsuranceTime = model.itime.GetTime();
            config.ServiceInfo.PushInsuranceCount = 0;
            config.ServiceInfo.LimitedTime = model.atime.GetTime();
            config.ServiceInfo.PushLimitedCount = 0;
            // The plate number goes onto the GpsUser record through a second repository from the
            // same factory, and one Commit on the factory's unit of work follows both Update
            // calls.
            gpsModel.platenumber = model.platenumber;
            new ServicesSetBll().Add(model.macid);
            repconfig.Update(config);
            repUser.Update(gpsModel);
            return fac.GetUnitOfWork().Commit() > 0;
        }

        /// <summary>
        /// 秒查年审和保险到期时间
        /// </summary>
        /// <param name="macid">设备编号</param>
        /// <returns>年审保险到期时间</returns>
        public AnnualAndInsuranceDto GetAnnualAndInsurance(string macid)
        {
            var fac = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repconfig = fac.CreateGpsUserServerConfig();
            GpsUserServerConfig config = new GpsUserServerConfigBll().LoadOrAdd(macid);
            AnnualAndInsuranceDto model = new AnnualAndInsuranceDto();
            var suranceTime = config.ServiceInfo.InsuranceTime.GetDateTime();
            var annualTime = config.ServiceInfo.LimitedTime.GetDateTime();
            // Parsing the short date string of UtcNow gives today's UTC date at midnight, so the
            // difference counts from the start of the day; the value round-trips through the
            // current culture's date format.
            var insurancs = suranceTime - DateTime.Parse(DateTime.UtcNow.ToShortDateString());
            var annua = annualTime - DateTime.Parse(DateTime.UtcNow.ToShortDateString());
            // F0 rounds the day count: a stored time 30.6 days after today's midnight gives "31",
            // and one 2.4 days in the past gives "-2". Anything more than 2000 days in the past is
            // reported as the fixed string "-10000" instead of its count.
            model.InsuranceExpiredTime = insurancs.TotalDays < -2000 ? "-10000" : insurancs.TotalDays.ToString("F0");
            model.AnnualExpiredTime = annua.TotalDays < -2000 ? "-10000" : annua.TotalDays.ToString("F0");
            return model;
        }

        /// <summary>
        /// 获取4s配置信息
        /// </summary>
        /// <param name="macid">设备编号</param>
        /// <returns>4s配置信息</returns>
        public User4sConfigDto GetGpsUser4SInfo(string macid)
        {
            var fac = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repconfig = fac.CreateGpsUserServerConfig();
            GpsUserServerConfig config = new GpsUserServerConfigBll().LoadOrAdd(macid);
            var gpsStatusBll = new GpsStatusBll();
            var status = gpsStatusBll.LoadOrDefault(macid);
            var model = new User4sConfigDto();
            // A missing mileage in the status record counts as 0, which makes each replacement
            // difference below equal to its configured target.
            model.mil = status.Mil.HasValue ? status.Mil.Value : 0;
            model.InsuranceTime = config.ServiceInfo.InsuranceTime.GetDateTime();
            model.LimitedTime = config.ServiceInfo.LimitedTime.GetDateTime();
            model.MaintainTime = config.ServiceInfo.MaintainTime.GetDateTime();
            model.MaintainMil = config.ServiceInfo.MaintainMil;
            // These three TimeSpans are measured from today's UTC midnight, as in
            // GetAnnualAndInsurance, but are returned unrounded and without the 2000-day cutoff.
            model.insurance = model.InsuranceTime - DateTime.Parse(DateTime.UtcNow.ToShortDateString());
            model.annual = model.LimitedTime - DateTime.Parse(DateTime.UtcNow.ToShortDateString());
            model.Mantance = model.MaintainTime - DateTime.Parse(DateTime.UtcNow.ToShortDateString());
            // Each replacement value is the configured target mileage minus the current mileage: a
            // target of 50000 with a mileage of 42000 gives "8000", and a target already passed
            // gives a negative string.
            model.tireReplace = (config.ServiceInfo.TireReplace - model.mil).ToString("F0");
            model.brakeReplace = (config.ServiceInfo.BrakeReplace - model.mil).ToString("F0");
            model.oilReplace = (config.ServiceInfo.OilReplace - model.mil).ToString("F0");
            return model;
        }

        public GetIllegalDto GetIllegal(string macid)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repconfig = factory.CreateGpsUserServerConfig();
            GpsUserServerConfig config = new GpsUserServerConfigBll().LoadOrAdd(macid);
            var dal = ServiceLocator.Instance.GetService<IDalFactory>();
            var bll = new GpsUserBll();
            var repUser4s = dal.CreateDal<gpsuser4s>();
            var userModel = bll.LoadByMacid(macid);
            var platenumber = userModel.platenumber;
            // FirstOrDefault gives null when the device has no gpsuser4s row; the row
            // itself is not used afterwards.
            gpsuser4s user4sinfo = repUser4s.Query().Where(row => row.macid == macid).FirstOrDefault();
            // The plate number comes from the GpsUser record, while the engine and frame numbers
            // come from the service config loaded above.
            var engineNumber = config.ServiceInfo.EngineNumber;
            var frameNumber = config.ServiceInfo.FrameNumber;
            return new GetIllegalDto() { lsnum = platenumber, engineno = engineNumber, frameno = frameNumber };
        }
    }
}
