/*
 * Returns a device's full BMS data by deserializing the "BMS_DATA" entry of its cached status into
 * SupplyGetBmsInfoDto. When the status is missing, or the entry is absent or 10 characters or
 * shorter, the result is a DTO whose RC is "0".
 */
using Raldatro.GpsBasicsBll.Command;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.DriveringDtos;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.Drivering
{
    /// <summary>
    /// 获取供应商端蓄电池电量详细信息
    /// </summary>
    public class SupplyGetBmsInfoBll
    {
        /// <summary>
        /// 获取蓄电池电量详细信息
        /// </summary>
        /// <param name="macid">macid</param>
        /// <returns></returns>
        public SupplyGetBmsInfoDto GetBmsInfo(string macid)
        {
            var statusBll = new GpsStatusBll();
            GpsStatus status = null;
            // LoadOrDefault is used, and a null result returns the RC "0" default.
            status = statusBll.LoadOrDefault(macid);
            var bmsJson = new SupplyGetBmsInfoDto { RC="0"};
            if (status == null)
            {
                return bmsJson;
            }
            var bmsGeneralData = "";
            status.TempData.TryGetValue("BMS_DATA", out bmsGeneralData);
            if (bmsGeneralData != null && bmsGeneralData.Length>10)
            {
                // Valid data replaces the default object entirely, so RC then comes from the JSON
                // and is no longer forced to "0".
                bmsJson = bmsGeneralData.ToObject<SupplyGetBmsInfoDto>();
            }
            return bmsJson;
        }
   
    }
}
