using Raldatro.EquipmentCommand.Data;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.EquipmentCommand.Data;
using Raldatro.LocationService.Infrastructure;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.LocationService.EquipmentCommand
{
    /// <summary>
    /// 指令记录：找出指令所发往的设备。
    /// A device is a GpsUser with the command's Macid; one with no status row gets a new status
    /// row, stored at the caller's next commit.
    /// </summary>
    public class CommandRecordFactory
    {
        /// <summary>
        /// A GpsEquipmentData for the command's device, or null when no device has its Macid.
        /// </summary>
        public object RecordCommand(ParamData paramData)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var user = factory.CreateGpsUser().Query().FirstOrDefault(row => row.macid == paramData.Macid);
            if (user == null)
                return null;

            var statusRepository = factory.CreateGpsStatus();
            var status = statusRepository.Load(paramData.Macid);
            if (status == null)
            {
                status = new GpsStatus { Macid = paramData.Macid };
                statusRepository.Insert(status);
            }
            return new GpsEquipmentData { User = user, Status = status };
        }

        /// <summary>
        /// A GpsEquipmentsData with the devices found for the commands' Macids.
        /// </summary>
        public object RecordCommand(List<ParamData> paramDatas)
        {
            var macids = paramDatas.Select(row => row.Macid).ToArray();
            var users = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUser().Query().Where(row => macids.Contains(row.macid)).ToList();
            return new GpsEquipmentsData { UserList = users };
        }
    }
}
