/*
 * Edits a device's user record, its GpsEquipment record and its GpsUserServerConfig from form
 * values. ModifyUserInfo first checks that the plate value (passed as sex) is not used by another
 * user. It then sends the edit to ModifyUserSort or ModifyUser, depending on type and grade. Both
 * methods load or create the related config and equipment records, copy the fields across, update
 * all three repositories and commit once. Only ModifyUserSort also writes dates and extended
 * contact data and publishes a ModifyUserExpirationEvent.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DBAccess;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.Command;
using Raldatro.GpsBasicsBll.Events.Datas.Users;
using Raldatro.GpsBasicsBll.GpsDeviceType;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Log;
using Raldatro.Framework.ToolKit.Event;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class ModifyUserBll
    {
        /// <summary>
        /// 修改用户
        /// </summary>
        public int ModifyUserInfo(int type, Guid user_id, int alarm, string deviceRemark, string sex, string user_name, string remark, string owner, string tel, string phone, string iconType, string out_time, string carColor, float sudu, float fuelPerHKM, float fuelSize, float maxFuelV, float minFuelV, float alarmFuel, float totalHeight, int grade, Guid LoginId, string VideoConfig, double HighTempAlarm, double LowTempAlarm, string vendorCode, string ownerId, string terminalType, string deviceCode, int pColour, float speedDuration,string use_time,
            string insuranceCompany ,
            string insuranceTel ,
            string policeTel,
            string ambulanceTel,
            string emergencyContact ,
            string emergencyContactTel )
        {
            // Stays 0 when the plate check fails or an exception is caught, so 0 means nothing was
            // saved.
            int c = 0;
            try
            {
                // A blank plate skips the uniqueness check through short-circuit evaluation, so
                // several users may all have an empty plate.
                if (sex.Trim() == "" || this.CheckUser(sex, user_id))
                {
                    // Only type 2 combined with a grade other than 8 takes the ModifyUserSort
                    // path; every other combination, such as type 2 with grade 8, goes to
                    // ModifyUser.
                    if (type == 2 && grade != 8)
                    {
                        c = this.ModifyUserSort(sex, user_name, owner, tel, sudu, alarm, iconType, deviceRemark, out_time, phone, user_id, carColor, VideoConfig, HighTempAlarm, LowTempAlarm, vendorCode, ownerId, terminalType, deviceCode, pColour, speedDuration, use_time, insuranceCompany, insuranceTel, policeTel, ambulanceTel, emergencyContact, emergencyContactTel);
                    }
                    else
                    {
                        c = this.ModifyUser(sex, user_name, owner, tel, sudu, alarm, iconType, remark, maxFuelV, minFuelV, fuelSize, fuelPerHKM, alarmFuel, user_id, carColor, totalHeight, VideoConfig, HighTempAlarm, LowTempAlarm, vendorCode, ownerId, terminalType, deviceCode, pColour,speedDuration);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("修改设备信息{0}", ex.ToString());
            }
            return c;
        }

        private bool CheckUser(string sex, Guid userid)
        {
            var rp = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUser, Guid> iGpsUserRepository = rp.CreateGpsUser();
            // Counts other users (Id differs from userid) whose platenumber equals sex; the user's
            // own current plate does not count as a clash.
            int hasrecord = iGpsUserRepository.Query().Where(row => row.platenumber == sex && row.Id != userid).Count();

            return (hasrecord > 0 ? false : true);
        }

        /// <summary>
        /// 普通客户修改用户
        /// </summary>
        public int ModifyUserSort(string sex, string user_name, string owner, string tel, float sudu, int alarm, string iconType, string deviceRemark, string out_time, string phone, Guid user_id, string carColor, string VideoConfig, double HighTempAlarm, double LowTempAlarm, string vendorCode, string ownerId, string terminalType, string deviceCode, int pColour, float speedDuration,string use_time,
string insuranceCompany,
string insuranceTel ,
string policeTel ,
string ambulanceTel ,
string emergencyContact, 
string emergencyContactTel)
        {
            var rp = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUser, Guid> iGpsUserRepository = rp.CreateGpsUser();
            IRepositoryLoad<GpsUserServerConfig, string> iGpsUserServerConfigRepository = rp.CreateGpsUserServerConfig();
            IRepositoryLoad<GpsEquipment, string> iGpsEquipmentRepository = rp.CreateGpsEquipment();
            GpsUserServerConfigBll gpsUserServerConfigBll = new GpsUserServerConfigBll();
            GpsUserBll gpsUserBll = new GpsUserBll();
            // Equipment and server config are looked up by the user's macid, so the user must be
            // loaded first.
            var gpsUser = gpsUserBll.LoadById(user_id);
            GpsUserServerConfig gpsUserServerConfig = gpsUserServerConfigBll.LoadOrAdd(gpsUser.macid);
            GpsEquipmentBll bll = new GpsEquipmentBll();
            // The equipment record is loaded or added here, so a missing record is created instead
            // of failing.
            var gpsEquipment = bll.LoadOrDefaultAdd(gpsUser.macid);
            string macName = gpsEquipment.macname;
            // The device type is keyed by the equipment's macname, and its Video flag decides
            // whether VideoConfig is written.
            Raldatro.GpsModel.GpsDeviceType od = rp.CreateGpsDeviceType().Load(macName);
            if (od.Video == 2)
            {
                gpsUserServerConfig.VideoConfig = VideoConfig;
            }
            gpsUserServerConfig.HighTempAlarm = HighTempAlarm;
            gpsUserServerConfig.LowTempAlarm = LowTempAlarm;
            gpsEquipment.VendorCode = vendorCode;
            gpsEquipment.OwnerId = ownerId;
            gpsEquipment.TerminalType = terminalType;
            gpsEquipment.DeviceCode = deviceCode;
            gpsEquipment.PColour = pColour;
            gpsUser.platenumber = sex;
            gpsUser.fullName = user_name;
            gpsUser.linkname = owner;
            gpsUser.linktel = tel;
            gpsUserServerConfig.SpeedLimit = sudu;
            // offlineAlarm is true only for alarm == 1; 0, 2 and negative values all give false.
            gpsUserServerConfig.offlineAlarm = (alarm > 0 ? (alarm == 1 ? true : false) : false);
            gpsUserServerConfig.SpeedDuration = speedDuration;
            gpsUser.objico = iconType;
            gpsUser.deviceRemark = deviceRemark;
            // The insurance and emergency values are kept as extended data on the user under these
            // fixed keys.
            gpsUser.SetExtDataInfo("InsuranceCompany", insuranceCompany);
            gpsUser.SetExtDataInfo("InsuranceTel", insuranceTel);
            gpsUser.SetExtDataInfo("PoliceTel", policeTel);
            gpsUser.SetExtDataInfo("AmbulanceTel", ambulanceTel);
            gpsUser.SetExtDataInfo("EmergencyContact", emergencyContact);
            gpsUser.SetExtDataInfo("EmergencyContactTel", emergencyContactTel);
            DateTime dt1;
            // An out_time that does not parse leaves the stored expiry unchanged instead of
            // throwing.
            if (DateTime.TryParse(out_time, out dt1))
            {
                gpsUser.out_time = DateTime.Parse(out_time);
            }

            DateTime dt;
            if (DateTime.TryParse(use_time, out dt))
            {
                // use_time is written to AddTime, again only when it parses.
                gpsUser.AddTime =  DateTime.Parse(use_time);
            }
            
            gpsUser.sim = phone;
            iGpsEquipmentRepository.Update(gpsEquipment);
            iGpsUserRepository.Update(gpsUser);
            iGpsUserServerConfigRepository.Update(gpsUserServerConfig);
			// The commit result is returned as-is; the event below is published after the commit,
			// whatever row count it returns.
			int result=rp.GetUnitOfWork().Commit();
            //事件通知
            EventNotice(new ModifyUserExpirationEvent
            {
                Id = gpsUser.Id,
                Macid = gpsUser.macid,
                SortId = gpsUser.SortID,
                Time = gpsUser.out_time,
            });
            return result;
        }

        /// <summary>
        /// 消息通知 
        /// </summary>
        private void EventNotice(ModifyUserExpirationEvent eventData)
        {
            Raldatro.Framework.ToolKit.Event.EventBus.Instance.Publish<ModifyUserExpirationEvent>(eventData);
        }

        /// <summary>
        /// 修改用户账户信息
        /// </summary>
        public int ModifyUser(string sex, string user_name, string owner, string tel, float sudu, int alarm, string iconType, string remark, float maxFuelV, float minFuelV, float fuelSize, float fuelPerHKM, float alarmFuel, Guid user_id, string carColor, float totalHeight, string VideoConfig, double HighTempAlarm, double LowTempAlarm, string vendorCode, string ownerId, string terminalType, string deviceCode, int pColour,float speedDuration)
        {
            var rp = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUser, Guid> iGpsUserRepository = rp.CreateGpsUser();
            IRepositoryLoad<GpsUserServerConfig, string> iGpsUserServerConfigRepository = rp.CreateGpsUserServerConfig();
            IRepositoryLoad<GpsEquipment, string> iGpsEquipmentRepository = rp.CreateGpsEquipment();
			GpsUser gpsUser = iGpsUserRepository.Load(user_id);
            var gpsUserServerConfig = new GpsUserServerConfigBll().LoadOrAdd(gpsUser.macid);
			// Older configs may have no Fuel object, and the fuel assignments below would throw
			// without one.
			if (gpsUserServerConfig.Fuel == null)
            {
                gpsUserServerConfig.Fuel = new FuelConfig();
            }
            GpsEquipmentBll bll = new GpsEquipmentBll();
            // Unlike ModifyUserSort, this uses LoadOrDefault rather than LoadOrDefaultAdd for the
            // equipment record.
            var gpsEquipment = bll.LoadOrDefault(gpsUser.macid);
            string macName = gpsEquipment.macname;
            Raldatro.GpsModel.GpsDeviceType od = rp.CreateGpsDeviceType().Load(macName);
            if (od.Video == 2)
            {
                gpsUserServerConfig.VideoConfig = VideoConfig;
            }
            gpsUserServerConfig.HighTempAlarm = HighTempAlarm;
            gpsUserServerConfig.LowTempAlarm = LowTempAlarm;
            gpsEquipment.VendorCode = vendorCode;
            gpsEquipment.OwnerId = ownerId;
            gpsEquipment.TerminalType = terminalType;
            gpsEquipment.DeviceCode = deviceCode;
            gpsEquipment.PColour = pColour;

            gpsUser.platenumber = sex;
            gpsUser.fullName = user_name;
            gpsUser.linkname = owner;
            gpsUser.linktel = tel;
            gpsUserServerConfig.SpeedLimit = sudu;
            gpsUserServerConfig.offlineAlarm = (alarm > 0 ? (alarm == 1 ? true : false) : false);
            gpsUserServerConfig.SpeedDuration = speedDuration;
            gpsUser.objico = iconType;
            // This path writes remark and the fuel settings; it does not touch deviceRemark, the
            // dates, the sim or the extended contact data, and it publishes no event.
            gpsUser.remark = remark;
            gpsUserServerConfig.Fuel.MaxFuelV = maxFuelV;
            gpsUserServerConfig.Fuel.MinFuelV = minFuelV;
            gpsUserServerConfig.Fuel.FuelSize = fuelSize;
            gpsUserServerConfig.Fuel.FuelPerHKM = fuelPerHKM;
            gpsUserServerConfig.Fuel.AlarmFuel = alarmFuel;
            iGpsEquipmentRepository.Update(gpsEquipment);
            iGpsUserRepository.Update(gpsUser);
            iGpsUserServerConfigRepository.Update(gpsUserServerConfig);
            return rp.GetUnitOfWork().Commit();
        }
    }
}
