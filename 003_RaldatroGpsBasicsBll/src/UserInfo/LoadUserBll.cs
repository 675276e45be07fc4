/*
 * Builds a flat device profile for one GPS user and writes single extension values back to a user.
 * LoadUser finds the user by MAC id, plate number or Guid id, depending on listTitle. It then
 * reads that device's status, equipment and server config by the user's macid and merges all four
 * into a LoadUserDto, shifting each time by timeZone hours. SetGpsExtendInfo loads by macid,
 * changes one extension key and commits through the factory's unit of work, turning the commit
 * count into an ApiErrDto result.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;
using System.Web;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class LoadUserBll
    {
        public Raldatro.LocationService.Dtos.UserInfo.LoadUserDto LoadUser(string info, double timeZone, string listTitle)
        {
            var reposi = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            GpsStatusBll gpsStatusBll = new GpsStatusBll();

            GpsEquipmentBll gpsEquipmentBll = new GpsEquipmentBll();

            GpsUserServerConfigBll serverConfigBll = new GpsUserServerConfigBll();



            var iRepository = reposi.CreateGpsUser();
            GpsUserBll gpsBll = new GpsUserBll();
            Raldatro.GpsModel.GpsUser gpsUser = null;

            GpsStatus status = null;
            GpsEquipment equ;
            GpsUserServerConfig config;


            // The selector is compared with case-sensitive ==, so only the exact strings "macid"
            // and "platenumber" pick those lookups; any other value, including null, treats info
            // as a Guid id.
            if (listTitle == "macid")
            {
                gpsUser = gpsBll.LoadByMacid(info);
            }
            else if (listTitle == "platenumber")
            {
                // Single throws when no row, or more than one row, has this plate, so this branch
                // never reaches the null check below with null.
                gpsUser = iRepository.Query().Where(row => row.platenumber == info).Single();
            }
            else
            {
                // Parsing info as a Guid throws FormatException for non-Guid text, so this branch
                // fails with an exception instead of returning null.
                var fristUser = iRepository.Query().FirstOrDefault(c => c.Id == new Guid(info));
                gpsUser = gpsBll.LoadById(new Guid(info));
            }
            if (gpsUser == null)
            {
                return null;
            }
            // The three side records are keyed by the found user's macid, not by info, so a plate
            // or Guid search still reads the device's own status, equipment and config.
            status = gpsStatusBll.LoadOrDefault(gpsUser.macid);
            equ = gpsEquipmentBll.LoadOrDefault(gpsUser.macid);
            config = serverConfigBll.LoadOrDefault(gpsUser.macid);
            // A fresh FuelConfig keeps the five fuel fields below from dereferencing null and
            // makes them print that object's values.
            if (config.Fuel == null)
            {
                config.Fuel = new FuelConfig();
            }
            // Times shift by timeZone hours, e.g. a GpsTime of 02:00 with timeZone 8 becomes
            // 10:00, and a missing time falls back to the parsed epoch plus the same shift.
            // jingwei joins nullable coordinates that print empty when unset, so a device with no
            // fix yields ";" while jingdu and weidu read 0. alarm is 1 only when offlineAlarm is
            // true, and an ActivationCode of "0" is sent as empty.
            LoadUserDto userDto = new LoadUserDto()
            {
                user_name = gpsUser.fullName,
                sys_time = (status.GpsTime.HasValue ? status.GpsTime.Value : DateTime.Parse("1970-01-01")).AddHours(timeZone),
                datetime = (status.UpdTime.HasValue ? status.UpdTime.Value : DateTime.Parse("1970-01-01")).AddHours(timeZone),
                heart_time = (status.HeartTime.HasValue ? status.HeartTime.Value : DateTime.Parse("1970-01-01")).AddHours(timeZone),
                sudu = config.SpeedLimit.HasValue ? config.SpeedLimit.Value : 0,
                status = "",
                create_time = gpsUser.blockdate.AddHours(timeZone).ToString("yyyy/MM/dd"),
                remark = string.IsNullOrEmpty(gpsUser.remark) ? "" : gpsUser.remark,
                use_time = gpsUser.AddTime.AddHours(timeZone).ToString("yyyy/MM/dd"),
                factory_date = gpsUser.factory_date.AddHours(timeZone).ToString("yyyy/MM/dd"),
                tel = string.IsNullOrEmpty(gpsUser.linktel) ? "" : gpsUser.linktel,
                sex = string.IsNullOrEmpty(gpsUser.platenumber) ? "" : gpsUser.platenumber,
                sim_id = gpsUser.macid,
                phone = string.IsNullOrEmpty(gpsUser.sim) ? "" : gpsUser.sim,
                user_id = gpsUser.Id,
                grade = 0,
                sale_type = gpsUser.sale_type.HasValue ? gpsUser.sale_type.Value:0,
                service_flag = "",
                product_type = equ.macname,
                iconType = string.IsNullOrEmpty(gpsUser.objico) ? "01" : gpsUser.objico,
                out_time= gpsUser.out_time.AddHours(timeZone).ToString("yyyy/MM/dd"),
                jingdu = status.Lon.HasValue ? status.Lon.Value : 0,
                weidu = status.Lat.HasValue ? status.Lat.Value : 0,
                su = config.ICCID,
                owner = gpsUser.linkname,
                jingwei = status.Lon.ToString() + ";" + status.Lat.ToString(),
                alarm = config.offlineAlarm.HasValue? (config.offlineAlarm.Value ? 1 : 0):0,
                deviceRemark= string.IsNullOrEmpty(gpsUser.deviceRemark)? "" : gpsUser.deviceRemark,
                alarmFuel = config.Fuel.AlarmFuel.ToString(),
                fuelPerHKM = config.Fuel.FuelPerHKM.ToString(),
                fuelSize = config.Fuel.FuelSize.ToString(),
                maxFuelV = config.Fuel.MaxFuelV.ToString(),
                minFuelV = config.Fuel.MinFuelV.ToString(),
                macVersion = config.Versio.macVersion,
                FuelTotalHeight = "",
                carColor = "",
                VideoConfig=config.VideoConfig,
                HighTempAlarm = config.HighTempAlarm.HasValue? config.HighTempAlarm.Value:0,
                LowTempAlarm = config.LowTempAlarm.HasValue ? config.LowTempAlarm.Value : 0,
                VendorCode = equ.VendorCode.TrimNull(),
                OwnerId = equ.OwnerId.TrimNull(),
                TerminalType = equ.TerminalType.TrimNull(),
                DeviceCode = equ.DeviceCode.TrimNull(),
                PColour = equ.PColour,
                SpeedDuration = config.SpeedDuration,
                ActivationCode = equ.Code == "0" ? "" : equ.Code.TrimNull(),
                InsuranceCompany = gpsUser.GetExtDataInfo("InsuranceCompany"),
                InsuranceTel = gpsUser.GetExtDataInfo("InsuranceTel"),
                PoliceTel = gpsUser.GetExtDataInfo("PoliceTel"),
                AmbulanceTel = gpsUser.GetExtDataInfo("AmbulanceTel"),
                EmergencyContact = gpsUser.GetExtDataInfo("EmergencyContact"),
                EmergencyContactTel = gpsUser.GetExtDataInfo("EmergencyContactTel")
            };

            return userDto;
        }

        /// <summary>
        /// 设置Gps实体扩展信息
        /// </summary>
        /// <param name="macid">设备Macid</param>
        /// <param name="key">键值名称</param>
        /// <param name="value">键值</param>
        /// <returns></returns>
        public LocationService.Dtos.ErrEnumDto.ApiErrDto SetGpsExtendInfo(string macid, string key, string value)
        {
            var reposi = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var iRepository = reposi.CreateGpsUser();
            GpsUserBll gpsBll = new GpsUserBll();
            var gpsUser = gpsBll.LoadByMacid(macid);
            if (gpsUser == null) return LocationService.Dtos.ErrEnumDto.ApiErrDto.UserMacIdNotFindByMacid;
            gpsUser.SetExtDataInfo(key, value);
            iRepository.Update(gpsUser);
            // Any affected row gives Success and zero rows gives Error, so a commit that changes
            // nothing is reported as a failure.
            return reposi.GetUnitOfWork().Commit() > 0
                ? LocationService.Dtos.ErrEnumDto.ApiErrDto.Success
                : LocationService.Dtos.ErrEnumDto.ApiErrDto.Error;
        }


    }
}
