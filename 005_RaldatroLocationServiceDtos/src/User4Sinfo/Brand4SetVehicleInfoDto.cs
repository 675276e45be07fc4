using Raldatro.FastTransaction.Data;
namespace Raldatro.LocationService.Dtos.User4Sinfo
{
    /// <summary>
    /// Vehicle details. PowerType is an int code and reads as 0 when unset.
    /// </summary>
    public class Brand4SetVehicleInfoDto
    {
        /// <summary>
        /// 车牌
        /// </summary>
        public string PlateNumber { get; set; }
        /// <summary>
        /// 型号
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
        public int PowerType { get; set; }
        /// <summary>
        /// 发动机号
        /// </summary>
        public string EngineNumber { get; set; }
        /// <summary>
        /// 生产厂家	
        /// </summary>
        public string Manufacturer { get; set; }
        /// <summary>
        /// 购买时间
        /// </summary>
        public string PurchaseDate { get; set; }
        /// <summary>
        /// 保单号
        /// </summary>
        public string PolicyNumber { get; set; }
        /// <summary>
        /// 保险公司
        /// </summary>
        public string InsuranceCarriers { get; set; }
        /// <summary>
        /// 运行号
        /// </summary>
        public string RunningNumber { get; set; }
        /// <summary>
        /// 品牌
        /// </summary>
        public string UpBrand { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }
    }
}
