using Raldatro.GpsBasicsBll.FuelConfigs;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.LocationService.Dtos.AppBlue;
using System;

namespace Raldatro.GpsBasicsBll.AppBlue
{
    /// <summary>
    /// 旧版APP：油量与油耗
    /// </summary>
    public class getFuelBll
    {
        /// <summary>
        /// 当前油量（设备最后状态）与设置的油量电压、百公里油耗；
        /// beginTime到endTime是按timezone的今天0点到现在
        /// </summary>
        public getFuelDtos getResult(string macid, int timezone)
        {
            var config = new FuelConfigBll().GetFuelConfig(macid);
            var status = new GpsStatusBll().LoadOrDefault(macid);
            var now = DateTime.UtcNow.AddHours(timezone);
            return new getFuelDtos
            {
                fuelSize = status.Oil.HasValue ? status.Oil.Value.ToString() : "",
                fuelV = config.FuelV.HasValue ? config.FuelV.Value.ToString() : "",
                fuelPerHKM = config.FuelPerHKM.HasValue ? config.FuelPerHKM.Value.ToString() : "",
                oilperkm = config.FuelPerHKM.HasValue ? (config.FuelPerHKM.Value / 100).ToString("F3") : "",
                beginTime = now.Date,
                endTime = now
            };
        }
    }
}
