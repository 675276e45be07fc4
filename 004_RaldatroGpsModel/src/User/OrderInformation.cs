namespace Raldatro.GpsModel.User
{
    using System;
    /// <summary>
    /// 车辆保险订单
    /// </summary>
    public class OrderInformation
    {
        /// <summary>
        /// 流水Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 车主姓名
        /// </summary>
        public string OwnersName { get; set; }
        /// <summary>
        /// 性别（1:先生 0:女士 -1未知） 
        /// </summary>
        public int Gender { get; set; }
        /// <summary>
        /// 身份证件类型（0：居民身份证 1：军官证 2：警官证 3：士兵证 4：台胞证 6：回乡证 7：临时身份证 9：其他）
        /// </summary>
        public PaperType DocumentType { get; set; }
        /// <summary>
        /// 证件号码
        /// </summary>
        public string IdentityNumber { get; set; }
        /// <summary>
        /// 车主手机号
        /// </summary>
        public string CarOwnerPhone { get; set; }
        /// <summary>
        /// 工作单位（可选）
        /// </summary>
        public string WorkUnit { get; set; }
        /// <summary>
        /// 备用联系人（可选）
        /// </summary>
        public string AlternateContact { get; set; }
        /// <summary>
        /// 预留电话（可选）
        /// </summary>
        public string ReserveTelephone { get; set; }
        /// <summary>
        /// 汽车品牌
        /// </summary>
        public string CarBrand { get; set; }
        /// <summary>
        /// 车型系列（可选）
        /// </summary>
        public string VehicleSeries { get; set; }
        /// <summary>
        /// 车身颜色（可选）
        /// </summary>
        public string CarColor { get; set; }
        /// <summary>
        /// 车牌号码
        /// </summary>
        public string PlateNumber { get; set; }
        /// <summary>
        /// 车架号jylxcypzh
        /// </summary>
        public string VehicleFrameNumber { get; set; }
        /// <summary>
        /// 发动机号（可选）
        /// </summary>
        public string EngineNumber { get; set; }
        /// <summary>
        /// 生产厂家（可选）
        /// </summary>
        public string Manufacturer { get; set; }
        /// <summary>
        /// 车辆型号（可选）
        /// </summary>
        public string ModelConfiguration { get; set; }
        /// <summary>
        /// 是否为电动车 1: 是 0:否
        /// </summary>
        public bool IsElectricCar { get; set; }
        /// <summary>
        /// 是否续保 1: 是 0:否
        /// </summary>
        public bool IsRenewalCar { get; set; }
        /// <summary>
        /// 金融公司（可选）
        /// </summary>
        public string FinanceCompany { get; set; }
        /// <summary>
        /// 购买日期（可选）
        /// </summary>
        public DateTime PurchaseDate { get; set; }
        /// <summary>
        /// 第一受益人（可选）
        /// </summary>
        public string FirstBeneficiary { get; set; }
    }
}
