/*
 * Lists, adds and removes signal-level mappings for a device type through DeviceTypeConfigBll. Its
 * GetGsmLevelConfig returns a keyed collection, and SetGsmLevelConfig stores the collection back.
 * Each change reads the whole collection, edits it in memory and writes all of it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.GsmLevelConfig;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsBasicsBll.Optimization;

namespace Raldatro.GpsBasicsBll.GpsDeviceType
{
    public class GsmLevelConfigBll
    {
        public IEnumerable<GsmLevelConfigDto> GetGsmLevelConfig(string macName)
        {
            List<GsmLevelConfigDto> list = new List<GsmLevelConfigDto>();
            DeviceTypeConfigBll deviceTypeBll = new DeviceTypeConfigBll();
            var gsmLevelConfig = deviceTypeBll.GetGsmLevelConfig(macName);
            foreach (var item in gsmLevelConfig)
            {
                // The collection's key becomes the DTO's Value and its value becomes GsmLevel, so
                // an entry 20→3 shows as Value 20, GsmLevel 3.
                list.Add(new GsmLevelConfigDto
                {
                    GsmLevel = item.Value,
                    Value = item.Key
                });
            }
            // OrderBy is deferred, so sorting by Value happens when the caller enumerates the
            // result; for example, 5 comes before 20.
            var result = list.OrderBy(row => row.Value);
            return result;
        }

        public bool AddGsmLevelConfig(Guid userid,string macName,double value,double GsmLevel)
        {
            DeviceTypeConfigBll deviceTypeBll = new DeviceTypeConfigBll();
            var gsmLevelConfig = deviceTypeBll.GetGsmLevelConfig(macName);
            gsmLevelConfig.Add(value, GsmLevel);
            deviceTypeBll.SetGsmLevelConfig(macName,gsmLevelConfig);
            // Returns true whenever the read and write above finish without throwing.
            return true;
        }

        public bool DeleteGsmLevelConfig(Guid userid, string macName, double value)
        {
            DeviceTypeConfigBll deviceTypeBll = new DeviceTypeConfigBll();
            var gsmLevelConfig = deviceTypeBll.GetGsmLevelConfig(macName);
            gsmLevelConfig.Remove(value);
            deviceTypeBll.SetGsmLevelConfig(macName, gsmLevelConfig);
            return true;
        }
    }
}
