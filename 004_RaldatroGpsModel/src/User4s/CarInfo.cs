using System;

namespace Raldatro.GpsModel.User4s
{
    /// <summary>
    /// 车辆信息(车辆档案的一部分)
    /// </summary>
    public class CarInfo
    {
        /// <summary>
        /// 车牌号
        /// </summary>
        public string PlateNumber { get; set; }
        /// <summary>
        /// 车型
        /// </summary>
        public string Models { get; set; }
        /// <summary>
        /// 年款
        /// </summary>
        public string ModelYear { get; set; }
        /// <summary>
        /// 排量
        /// </summary>
        public string OutputVolume { get; set; }
        /// <summary>
        /// 颜色
        /// </summary>
        public string Colour { get; set; }
        /// <summary>
        /// 动力类型
        /// </summary>
        public PowerType PowerType { get; set; }
        /// <summary>
        /// 发动机号
        /// </summary>
        public string EngineNumber { get; set; }
        /// <summary>
        /// 厂商
        /// </summary>
        public string Manufacturer { get; set; }
        /// <summary>
        /// 购车日期(UTC)
        /// </summary>
        public DateTime PurchaseDate { get; set; }
        /// <summary>
        /// 保单号
        /// </summary>
        public string PolicyNumber { get; set; }
        /// <summary>
        /// 保险公司
        /// </summary>
        public string InsuranceCarriers { get; set; }
        /// <summary>
        /// 行驶证号
        /// </summary>
        public string RunningNumber { get; set; }
        /// <summary>
        /// 上牌日期(UTC)
        /// </summary>
        public DateTime UpBrand { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }
    }
}
