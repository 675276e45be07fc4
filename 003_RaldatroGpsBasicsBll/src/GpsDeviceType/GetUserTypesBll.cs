/*
 * Builds a DeviceTypeDto for every device-type record, ordered by Id, copying fields one at a time
 * and reusing Id as the name. It matches GpsDeviceTypeBll.GetDeviceType but leaves out Pressure
 * and ExtData. The constructor sets CacheId to the class's full type name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos.UserInfo;

namespace Raldatro.GpsBasicsBll.GpsDeviceType
{
    /// <summary>
    /// 获取用户帐套中列出的设备类型
    /// </summary>
    public class GetUserTypesBll
    {
        /// <summary>
        /// 大数据库中的配置缓存Id
        /// </summary>
        private string CacheId
        {
            get;set;
        }

        public GetUserTypesBll()
        {
            this.CacheId = this.GetType().FullName;
        }

        /// <summary>
        /// 通过账套数据库查询可用设备类型
        /// </summary>
        /// <returns></returns>
        public List<DeviceTypeDto> GetDeviceType()
        {
            List<DeviceTypeDto> deviceTypes = new List<DeviceTypeDto>();
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateGpsDeviceType();
            // ToList runs the query once, so the loop maps records already in memory.
            var list = repository.Query().OrderBy(row => row.Id).ToList();
            foreach (var item in list)
            {
                // Rental == true yields a plain bool, so a null Rental, where the property allows
                // one, becomes false. The (int) cast narrows Money, so a fractional 12.9 would
                // become 12. Convert.ToInt32 turns CanSaveHisState into the DTO's integer; for a
                // boolean, true gives 1 and false gives 0.
                deviceTypes.Add(new DeviceTypeDto
                {
                    Id = item.Id,
                    name = item.Id,
                    WeightNumber = item.WeightNumber,
                    MilNumber = item.MilNumber,
                    OilNumber = item.OilNumber,
                    LatlngNumber = item.LatlngNumber,
                    TempcNumber = item.TempcNumber,
                    BetteryVNumber = item.BetteryVNumber,
                    GpsCountNumber = item.GpsCountNumber,
                    PowerVNumber = item.PowerVNumber,
                    GsmLevelNumber = item.GsmLevelNumber,
                    Door = item.Door,
                    Acc = item.Acc,
                    Sim = item.Sim,
                    Guard = item.Guard,
                    OilElec = item.OilElec,
                    Charger = item.Charger,
                    Rental = item.Rental == true,
                    MacType = item.MacType,
                    Clockwise = item.Clockwise,
                    Vehicle = item.Vehicle,
                    Lockcnt = item.Lockcnt,
                    TimeZone = item.TimeZone,
                    HeightNumber = item.HeightNumber,
                    IsOBDDevice = item.IsOBDDevice,
                    Describe = item.Describe,
                    Stroke = item.Stroke,
                    Photo = item.Photo,
                    Cmd = item.Cmd,
                    Money = (int)item.Money,
                    SignalType = item.SignalType,
                    MacTypeId = item.MacTypeId,
                    SaveWifiData = item.SaveWifiData,
                    SaveLbsData = item.SaveLbsData,
                    CanFilter = item.CanFilter,
                    CanExplainLBS = item.CanExplainLBS,
                    CanSaveHisState = Convert.ToInt32(item.CanSaveHisState),
                    Video = item.Video,
                });
            }
            // Empty when the repository holds no records.
            return deviceTypes;
        }
    }
}
