/*
 * Reads, adds and removes entries in a per-device-type table that pairs voltage values with
 * BetteryV figures. Each change loads the whole table from DeviceTypeConfigBll, edits it in memory
 * and writes it back with SetBetteryVConfig.
 */
using Raldatro.GpsBasicsBll.Optimization;
using Raldatro.LocationService.Dtos.BetteryVConfig;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.GpsDeviceType
{
    public class BetteryVConfigBll
    {
        /// <summary>
        /// 获取转换电池电量BetteryV和Value的对应关系
        /// </summary>
        /// <param name="macName">设备类型</param>
        public IEnumerable<BetteryVConfigDto> GetBetteryVConfig(string macName)
        {
            List<BetteryVConfigDto> list = new List<BetteryVConfigDto>();
            DeviceTypeConfigBll configBll = new DeviceTypeConfigBll();
            var configValue = configBll.GetBetteryVConfig(macName);
            // Each stored entry's key becomes the DTO's Value and its value becomes BetteryV. This
            // matches AddBetteryVConfig, which stores value as the key and BetteryV as the value.
            foreach (var c in configValue)
            {
                list.Add(new BetteryVConfigDto()
                {
                    BetteryV = c.Value,
                    Value = c.Key
                });
            }

            // Entries are sorted ascending by Value, so keys 4.1, 3.6, 3.9 come out as 3.6, 3.9,
            // 4.1. The OrderBy only runs when the caller enumerates the result.
            var sortedList = list.OrderBy(row => row.Value);
            return sortedList;
        }

        /// <summary>
        /// 添加转换电池电量BetteryV和Value的对应关系
        /// </summary>
        /// <param name="userid">用户Id</param>
        /// <param name="macName">设备类型名字</param>
        /// <param name="value">电压值</param>
        /// <param name="BetteryV">电池总电量</param>
        public bool AddBetteryVConfig(Guid userid, string macName, double value, double BetteryV)
        {
            DeviceTypeConfigBll configBll = new DeviceTypeConfigBll();
            var configValue = configBll.GetBetteryVConfig(macName);
            //添加
            configValue.Add(value, BetteryV);
            //保存
            configBll.SetBetteryVConfig(macName, configValue);

            // True is returned whenever SetBetteryVConfig completes without throwing.
            return true;
        }

        /// <summary>
        /// 删除转换电池电量BetteryV和Value的对应关系
        /// </summary>
        /// <param name="userid">用户Id</param>
        /// <param name="macName">设备类型名字</param>
        /// <param name="value">电压值</param>
        public bool DeleteBetteryVConfig(Guid userid, string macName, double value)
        {
            // The entry is removed by its voltage value alone, and the reduced table is saved back
            // under the same macName.
            DeviceTypeConfigBll configBll = new DeviceTypeConfigBll();
            var configValue = configBll.GetBetteryVConfig(macName);

            //删除
            configValue.Remove(value);
            //保存
            configBll.SetBetteryVConfig(macName, configValue);

            return true;
        }
    }
}
