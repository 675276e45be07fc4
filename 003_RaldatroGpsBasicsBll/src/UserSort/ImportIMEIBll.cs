using Raldatro.Framework.ToolKit.Event;
using Raldatro.GpsBasicsBll.Events.Datas.Users;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserSort
{
    /// <summary>
    /// 按IMEI（设备号）与SIM卡号批量导入设备到客户账户
    /// </summary>
    public class ImportIMEIBll
    {
        /// <summary>
        /// 新设备的默认名称：设备型号加设备号的后4位，如"GT06-1234"
        /// </summary>
        public string SetFullName(string macid, string macname)
        {
            string tail = macid.Length > 4 ? macid.Substring(macid.Length - 4) : macid;
            return string.IsNullOrEmpty(macname) ? tail : macname + "-" + tail;
        }

        /// <summary>
        /// 把macidAry中的设备建到dto.objectID客户下（型号dto.macname须存在，客户须是登录账户本身或其下级）。
        /// result为导入成功的设备号，interance为已存在而没有导入的设备号，num为成功数量
        /// </summary>
        public ImportIMEIInfoDto ImportIMEIAndSimInfo(ImportIMEIDto dto, Guid loginId, Dictionary<string, string> macidsim, string iconType)
        {
            var info = new ImportIMEIInfoDto();
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var sort = new GpsUserSortBll().Load(dto.objectID);
            if (sort == null || !sort.IsOwnOrParentId(loginId))
            {
                info.errorCode = ((int)ErrMessgeDto.NotExistSortId).ToString();
                return info;
            }
            var type = factory.CreateGpsDeviceType().Query().FirstOrDefault(row => row.Id == dto.macname);
            if (type == null)
            {
                info.errorCode = ((int)ErrMessgeDto.DeviceInfoErr).ToString();
                return info;
            }
            var macids = (dto.macidAry ?? new string[0]).Where(row => !string.IsNullOrEmpty(row)).Distinct().ToArray();
            var existing = new GpsUserBll().LoadDictByMacids(macids);
            var userRepository = factory.CreateGpsUser();
            var added = new Dictionary<string, AddDeviceItem>();
            var now = DateTime.UtcNow;
            foreach (var macid in macids)
            {
                if (existing.ContainsKey(macid))
                {
                    info.interance.Add(new Sim_idDto { sim_id = macid });
                    continue;
                }
                string sim;
                macidsim.TryGetValue(macid, out sim);
                userRepository.Insert(new GpsUser
                {
                    Id = Guid.NewGuid(),
                    macid = macid,
                    fullName = SetFullName(macid, type.Id),
                    platenumber = "",
                    SortID = sort.Id,
                    pass = "123456",
                    objico = iconType,
                    sim = sim ?? "",
                    remark = dto.remark,
                    monthly = 12,
                    factory_date = now,
                    out_time = now.AddYears(1),
                    blockdate = now.AddYears(1),
                    AddTime = now
                });
                added[macid] = new AddDeviceItem { Macid = macid, MacName = type.Id, MacType = type.MacType, TimeZone = type.TimeZone };
                info.result.Add(new Sim_idDto { sim_id = macid });
            }
            if (added.Count > 0)
            {
                if (factory.GetUnitOfWork().Commit() <= 0)
                {
                    info.result.Clear();
                    info.errorCode = ((int)ErrMessgeDto.Fail).ToString();
                    return info;
                }
                EventBus.Instance.Publish(new AddDeviceEvent
                {
                    Blockdate = now.AddYears(1),
                    OutTime = now.AddYears(1),
                    EventTime = now,
                    SortId = sort.Id,
                    Datas = added
                });
            }
            info.num = info.result.Count;
            info.success = true;
            return info;
        }
    }
}
