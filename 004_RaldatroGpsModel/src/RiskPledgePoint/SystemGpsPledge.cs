using System;

namespace Raldatro.GpsModel.RiskPledgePoint
{
    /// <summary>
    ///  抵押档次数据
    /// </summary>
    public class SystemGpsPledge
    {
        /// <summary>
        /// Id
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 地址名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        public double Lat { get; set; }

        /// <summary>
        /// 经度
        /// </summary>
        public double Lon { get; set; }

        /// <summary>
        /// 所具体地址
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// 类型
        /// </summary>

        public string Type { get; set; }

        /// <summary>
        /// 类标签
        /// </summary>

        public string Tag { get; set; }

        /// <summary>
        /// 省名称
        /// </summary>
        public string Province { get; set; }

        /// <summary>
        /// 省行政编码
        /// </summary>
        public int ProvinceCode { get; set; }

        /// <summary>
        /// 市名称
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// 市行政编码
        /// </summary>
        public int CityCode { get; set; }

        /// <summary>
        /// 区名称
        /// </summary>
        public string District { get; set; }

        /// <summary>
        /// 邮政编码
        /// </summary>
        public int PostalCode { get; set; }
    }
}
