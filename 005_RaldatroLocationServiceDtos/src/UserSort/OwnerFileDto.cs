using Raldatro.GpsModel.User;
using System;

namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// 车主档案
    /// </summary>
    public class OwnerFileDto
    {
        /// <summary>
        /// 车辆用户Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 车主姓名
        /// </summary>
        public string OwnersName { get; set; }
        /// <summary>
        /// 车主性别
        /// </summary>
        public int Gender { get; set; }
        /// <summary>
        /// 证件类型
        /// </summary>
        public PaperType DocumentType { get; set; }
        /// <summary>
        /// 身份证号
        /// </summary>
        public string IdentityNumber { get; set; }
        /// <summary>
        /// 车主号码
        /// </summary>
        public string CarOwnerPhone { get; set; }
        /// <summary>
        /// 工作单位
        /// </summary>
        public string WorkUnit    { get; set; }
        /// <summary>
        /// 备用联系电话
        /// </summary>
        public string AlternateContact { get; set; }
        /// <summary>
        /// 预留手机号
        /// </summary>
        public string ReserveTelephone { get; set; }
        /// <summary>
        /// 车辆品牌
        /// </summary>
        public string CarBrand  { get; set; }
        /// <summary>
        /// 车辆系列
        /// </summary>
        public string VehicleSeries    { get; set; }
        /// <summary>
        /// 车身颜色
        /// </summary>
        public string CarColor            { get; set; }
        /// <summary>
        /// 车牌号
        /// </summary>
        public string PlateNumber          { get; set; }
        /// <summary>
        /// 车辆识别码
        /// </summary>
        public string VehicleFrameNumber     { get; set; }
        /// <summary>
        /// 发动机号
        /// </summary>
        public string EngineNumber     { get; set; }
        /// <summary>
        /// 保险商
        /// </summary>
        public string Manufacturer     { get; set; }
        /// <summary>
        /// 车辆配置
        /// </summary>
        public string ModelConfiguration    { get; set; }
        /// <summary>
        /// 电动汽车
        /// </summary>
        public bool IsElectricCar  { get; set; }
        /// <summary>
        /// 新车购买续保
        /// </summary>
        public bool IsRenewalCar   { get; set; }
        /// <summary>
        /// 合同金融公司
        /// </summary>
        public string FinanceCompany   { get; set; }
        /// <summary>
        /// 购车日期
        /// </summary>
        public DateTime PurchaseDate     { get; set; }
        /// <summary>
        /// 第一受益人
        /// </summary>
        public string FirstBeneficiary     { get; set; }
    }
}
