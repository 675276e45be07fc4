using Raldatro.GpsBasicsBll.Enclosure;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Dtos.UserSort;

namespace Raldatro.GpsBasicsBll.UnReadMsg
{
    /// <summary>
    /// 获取设备的设防与GPS开关状态
    /// </summary>
    public class GetUserStatusBll
    {
        /// <summary>
        /// defenceStatus：自定义防区（圆形围栏）开启为"1"；gpsOnOff：设备的GPS开关值
        /// </summary>
        public GetUserStatusDto GetUserInfo(string macid)
        {
            var dto = new GetUserStatusDto();
            var binding = new GpsEquipmentFenceBindingBll().LoadOrDefault(macid);
            if (binding != null && binding.Circle != null && binding.Circle.Status)
                dto.defenceStatus = "1";
            dto.gpsOnOff = new GpsEquipmentBll().LoadOrDefault(macid).gpsOnOff.ToString();
            return dto;
        }
    }
}
