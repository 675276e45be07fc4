using System;

namespace Raldatro.GpsModel.Enclosure {
    /// <summary>
    /// A place-name entry whose Level says which of the province, city or district codes apply.
    /// </summary>
    public class GpsCityCenter {
        public GpsCityCenter() {
            // A new Id is made per instance, so two objects built for the same place are still
            // separate rows.
            Id = Guid.NewGuid();
        }
        public Guid Id { get; set; }
        /// <summary>
        /// 省份代码
        /// </summary>
        public string ProvinceCode { get; set; }
        /// <summary>
        /// 城市代码
        /// </summary>
        public string CityCode { get; set; }
        /// <summary>
        /// 区域代码
        /// </summary>
        public string DistrictCode { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 等级
        /// </summary>
        public LevelEnum Level { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public double? Lon { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public double? Lat { get; set; }
    }
}
