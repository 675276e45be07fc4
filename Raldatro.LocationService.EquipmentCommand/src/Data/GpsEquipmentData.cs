using Raldatro.GpsModel;
using Raldatro.GpsModel.States;

namespace Raldatro.LocationService.EquipmentCommand.Data
{
    /// <summary>
    /// 单个指令记录的设备数据
    /// </summary>
    public class GpsEquipmentData
    {
        public GpsUser User { get; set; }

        public GpsStatus Status { get; set; }
    }
}
