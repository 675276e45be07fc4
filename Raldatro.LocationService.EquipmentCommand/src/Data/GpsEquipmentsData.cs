using Raldatro.GpsModel;
using System.Collections.Generic;

namespace Raldatro.LocationService.EquipmentCommand.Data
{
    /// <summary>
    /// 一组指令记录的设备数据
    /// </summary>
    public class GpsEquipmentsData
    {
        public List<GpsUser> UserList { get; set; }
    }
}
