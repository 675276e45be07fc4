using System;
using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.MechanicsDocumentDtos
{
    /// <summary>
    /// Summary of a machinery file keyed by the device Guid, holding owner contact fields.
    /// </summary>
    public class MechanicsDocumentDto
    {
        /// <summary>
        /// 设备编号Id
        /// </summary>
        public Guid UnitId { get; set; }

        /// <summary>
        /// 车牌号
        /// </summary>
        public string PlateNumber { get; set; }

        /// <summary>
        /// 设备号
        /// </summary>
        public string Macid { get; set; }

        /// <summary>
        /// 机械设备类型
        /// </summary>
        public string MechanicalType { get; set; }

        /// <summary>
        /// 所有人姓名
        /// </summary>
        public string OwnerName { get; set; }

        /// <summary>
        /// 联系电话
        /// </summary>
        public string OwnerTel { get; set; }

        /// <summary>
        /// 邮寄地址
        /// </summary>
        public string PostalAddress { get; set; }

        /// <summary>
        /// 邮箱
        /// </summary>
        public string Mailbox { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }

    }


    /// <summary>
    /// Display form of the machine record: every date is a string here, so an empty or unparsed
    /// value does not fail binding.
    /// </summary>
    public class MachineZHVehicleMinDto //智慧设备基本信息简约类
    {
        /// <summary>
        /// 车辆识别代号或机械、农机设备的出厂编号
        /// </summary>
        public string VINNumber { get; set; }
        /// <summary>
        /// 车身颜色
        /// </summary>
        public string Color { get; set; }
        /// <summary>
        /// 机械或农机的生产厂家名称
        /// </summary>
        public string Manufacturer { get; set; }
        /// <summary>
        /// 发动机号包括字母和数字
        /// </summary>
        public string EngineNumber { get; set; }
        /// <summary>
        /// 燃料种类
        /// </summary>
        public string FuelType { get; set; }
        /// <summary>
        /// 发动机排量
        /// </summary>
        public string EngineDisplacement { get; set; }
        /// <summary>
        /// 油箱容量
        /// </summary>
        public string TankCapacity { get; set; }
        /// <summary>
        /// 车辆保险单号
        /// </summary>
        public string PolicyNumber { get; set; }
        /// <summary>
        /// 保险种类
        /// </summary>
        public string SecureType { get; set; }
        /// <summary>
        /// 保险机构
        /// </summary>
        public string InsuranceCarriers { get; set; }
        /// <summary>
        /// 购进日期
        /// </summary>
        public string PurchaseDate { get; set; }
        /// <summary>
        /// 保险有效期
        /// </summary>
        public string SecureTimeExp { get; set; }
        /// <summary>
        /// 机械或农机出厂年月日
        /// </summary>
        public string FactoryTime { get; set; }
        /// <summary>
        /// 整机质量
        /// </summary>
        public string WholeMachineQuality { get; set; }
        /// <summary>
        /// 营业执照发证机关
        /// </summary>
        public string Bizissuer { get; set; }
        /// <summary>
        /// 营业执照发证机关统一社会信用代码或事业单位、机关法人证书登记证号
        /// </summary>
        public string BizissuerIdNumber { get; set; }
        /// <summary>
        /// 机械或农机营业执照发证机关所在地
        /// </summary>
        public string BizissuerAddress { get; set; }
        /// <summary>
        /// 机械或农机使用性质
        /// </summary>
        public string Gunuse { get; set; }
        /// <summary>
        /// 机械或农机换牌证明号码
        /// </summary>
        public string SwapInfo { get; set; }
        /// <summary>
        /// 是否二级机构
        /// </summary>
        public string SecondLevelDefence { get; set; }
        /// <summary>
        /// 年审状态
        /// </summary>
        public string AnnualReviewStatus { get; set; }
        /// <summary>
        /// 所属地区
        /// </summary>
        public string SubordinateRegion { get; set; }
        /// <summary>
        /// 机械或农机的所有人姓名或单位名称
        /// </summary>
        public string AllName { get; set; }
        /// <summary>
        /// 联系电话人的联系电话
        /// </summary>
        public string MobilePhone { get; set; }
        /// <summary>
        /// 所有人的住所地址或单位地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 登记人
        /// </summary>
        public string Registrar { get; set; }
        /// <summary>
        /// 机械或农机的所有人身份证件号码或法人证书登记证号码
        /// </summary>
        public string IdCode { get; set; }
        /// <summary>
        /// 车辆登记日
        /// </summary>
        public string RecordDate { get; set; }
        /// <summary>
        /// 机械或农机品牌
        /// </summary>
        public string MechanicalBrand { get; set; }
        /// <summary>
        /// 机械或农机型号
        /// </summary>
        public string MechanicalModel { get; set; }
        /// <summary>
        /// 机械或农机出厂编号
        /// </summary>
        public string FactoryNumber { get; set; }
        /// <summary>
        /// 发动机型号
        /// </summary>
        public string EngineModel { get; set; }
        /// <summary>
        /// 发动机额定功率
        /// </summary>
        public string EnginePower { get; set; }
        /// <summary>
        /// 机械或农机的所有人的身份证或单位登记证
        /// </summary>
        public string Identification { get; set; }
        /// <summary>
        /// 号牌号码
        /// </summary>
        public string PlateCode { get; set; }
        /// <summary>
        /// 外廓尺寸
        /// </summary>
        public string ShapeSize { get; set; }
        /// <summary>
        /// 载重量
        /// </summary>
        public string Capacity { get; set; }
        /// <summary>
        /// 用新型什么方式行走
        /// </summary>
        public string WalkWay { get; set; }
        /// <summary>
        /// 购进日期，文字格式
        /// </summary>
        public string PurchaseDateS { get; set; }
        /// <summary>
        /// 保险有效期，文字格式
        /// </summary>
        public string SecureTimeExpS { get; set; }
        /// <summary>
        /// 机械或农机出厂年月日，文字格式
        /// </summary>
        public string FactoryTimeS { get; set; }
    }


    /// <summary>
    /// Same machine record with PurchaseDate, SecureTimeExp and FactoryTime as non-nullable
    /// DateTime; a missing date binds as DateTime.MinValue rather than null.
    /// </summary>
    public class MachineZHVehicleDto //智慧设备基本信息类
    {
        /// <summary>
        /// 车辆识别代号或机械、农机设备的出厂编号
        /// </summary>
        public string VINNumber { get; set; }
        /// <summary>
        /// 车身颜色
        /// </summary>
        public string Color { get; set; }
        /// <summary>
        /// 机械或农机的生产厂家名称
        /// </summary>
        public string Manufacturer { get; set; }
        /// <summary>
        /// 发动机号包括字母和数字
        /// </summary>
        public string EngineNumber { get; set; }
        /// <summary>
        /// 燃料种类
        /// </summary>
        public string FuelType { get; set; }
        /// <summary>
        /// 发动机排量
        /// </summary>
        public string EngineDisplacement { get; set; }
        /// <summary>
        /// 车辆保险单号
        /// </summary>
        public string PolicyNumber { get; set; }
        /// <summary>
        /// 保险种类
        /// </summary>
        public string SecureType { get; set; }
        /// <summary>
        /// 保险机构
        /// </summary>
        public string InsuranceCarriers { get; set; }
        /// <summary>
        /// 购进日期
        /// </summary>
        public DateTime PurchaseDate { get; set; }
        /// <summary>
        /// 保险有效期
        /// </summary>
        public DateTime SecureTimeExp { get; set; }
        /// <summary>
        /// 机械或农机出厂年月日
        /// </summary>
        public DateTime FactoryTime { get; set; }
        /// <summary>
        /// 整机质量
        /// </summary>
        public string WholeMachineQuality { get; set; }
        /// <summary>
        /// 机械或农机使用性质
        /// </summary>
        public string Gunuse { get; set; }
        /// <summary>
        /// 机械或农机换牌证明号码
        /// </summary>
        public string SwapInfo { get; set; }
        /// <summary>
        /// 年审状态
        /// </summary>
        public string AnnualReviewStatus { get; set; }
        /// <summary>
        /// 机械或农机的所有人姓名或单位名称
        /// </summary>
        public string AllName { get; set; }
        /// <summary>
        /// 联系电话人的联系电话
        /// </summary>
        public string MobilePhone { get; set; }
        /// <summary>
        /// 所有人的住所地址或单位地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 登记人
        /// </summary>
        public string Registrar { get; set; }
        /// <summary>
        /// 机械或农机的所有人身份证件号码或法人证书登记证号码
        /// </summary>
        public string IdCode { get; set; }
        /// <summary>
        /// 车辆登记日
        /// </summary>
        public string RecordDate { get; set; }
        /// <summary>
        /// 机械或农机品牌
        /// </summary>
        public string MechanicalBrand { get; set; }
        /// <summary>
        /// 机械或农机型号
        /// </summary>
        public string MechanicalModel { get; set; }
        /// <summary>
        /// 机械或农机出厂编号
        /// </summary>
        public string FactoryNumber { get; set; }
        /// <summary>
        /// 发动机型号
        /// </summary>
        public string EngineModel { get; set; }
        /// <summary>
        /// 发动机额定功率
        /// </summary>
        public string EnginePower { get; set; }
        /// <summary>
        /// 机械或农机的所有人的身份证或单位登记证
        /// </summary>
        public string Identification { get; set; }
        /// <summary>
        /// 号牌号码
        /// </summary>
        public string PlateCode { get; set; }
        /// <summary>
        /// 外廓尺寸
        /// </summary>
        public string ShapeSize { get; set; }
        /// <summary>
        /// 载重量
        /// </summary>
        public string Capacity { get; set; }
        /// <summary>
        /// 用新型什么方式行走
        /// </summary>
        public string WalkWay { get; set; }
        /// <summary>
        /// 购进日期，文字格式
        /// </summary>
        public string PurchaseDateS { get; set; }
        /// <summary>
        /// 保险有效期，文字格式
        /// </summary>
        public string SecureTimeExpS { get; set; }
        /// <summary>
        /// 机械或农机出厂年月日，文字格式
        /// </summary>
        public string FactoryTimeS { get; set; }
    }


    /// <summary>
    /// Operator details; Birthday is kept as text, not a DateTime.
    /// </summary>
    public class MechanicsOperatingDto//操作员信息类
    {
        /// <summary>
        /// 操作人身份证号
        /// </summary>
        public string IdNumber { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public string Gender { get; set; }
        /// <summary>
        /// 生日
        /// </summary>
        public string Birthday { get; set; }
        /// <summary>
        /// 职业
        /// </summary>
        public string Job { get; set; }
        /// <summary>
        /// 家庭住址
        /// </summary>
        public string FamilyAddress { get; set; }
    }


    /// <summary>
    /// Row of the top-level machinery list; Id and AddTime are strings here even though other
    /// shapes use Guid and DateTime.
    /// </summary>
    public class MechanicsDefaultDto
    {
        public string Id { get; set; }
        public string UnitName { get; set; }
        public string PlateNumber { get; set; }
        public string Macid { get; set; }
        public string MechanicalType { get; set; }
        public string OwnerName { get; set; }
        public string OwnerTel { get; set; }
        public string PostalAddress { get; set; }
        public string Mailbox { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// Chain of ancestor unit ids, used to place the row in the unit hierarchy.
        /// </summary>
        public List<Guid> ParentUrl { get; set; }
        public string AddPeople { get; set; }
        public string AddTime { get; set; }

    }
    /// <summary>
    /// Paged result: totalCount is the full match count, while rows holds only the current page, so
    /// the two can differ.
    /// </summary>
    public class MechanicsTableDto //查询顶级机构设备列表信息输出类
    {
        /// <summary>
        /// 机械设备总数量
        /// </summary>
        public int totalCount { set; get; }
        /// <summary>
        /// 机械设备列表
        /// </summary>
        public List<MechanicsDefaultDto> rows { set; get; }
    }

    /// <summary>
    /// Detail row returned when a list entry is clicked; Id is the device Guid.
    /// </summary>
    public class MechanicsDocumentListDto //点击设备列表单行返回信息
    {
        /// <summary>
        /// 设备编号
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 机构名称
        /// </summary>
        public string UnitName { set; get; }
        /// <summary>
        /// 地区
        /// </summary>
        public string SubordinateRegion { set; get; }
        /// <summary>
        /// 车辆类型
        /// </summary>
        public string MechanicalType { set; get; }
        /// <summary>
        /// VIN码
        /// </summary>
        public string VINNumber { set; get; }
        /// <summary>
        /// 机主
        /// </summary>
        public string OwnerName { get; set; }
        /// <summary>
        /// 机主电话
        /// </summary>
        public string OwnerTel { get; set; }
        /// <summary>
        /// 登记人
        /// </summary>
        public string Registrar { set; get; }
    }

    /// <summary>
    /// Paged wrapper for the clicked-row detail list, with the same totalCount and rows split as
    /// the top-level table.
    /// </summary>
    public class MechanicsDocumentListTableDto//点击设备列表单行返回信息
    {
        /// <summary>
        /// 机械设备总数量表
        /// </summary>
        public int totalCount { set; get; }
        /// <summary>
        /// 机械设备列表
        /// </summary>
        public List<MechanicsDocumentListDto> rows { set; get; }
    }
}
