using System;
using System.Collections.Generic;
namespace Raldatro.LocationService.Dtos.User4Sinfo
{
    /// <summary>
    /// How mantanceMil is read depends on mantanceRate: a rate of 1 makes it a mileage, a rate of 2
    /// makes it a time.
    /// </summary>
    public class GetModelsTemplateDto
    {
        /// <summary>
        /// 保养频度
        /// 方式=1,保养里程=字段2；方式=2,保养时间=字段2
        /// </summary>
        public int mantanceRate { get; set; }
        /// <summary>
        /// 保养里程
        /// </summary>
        public int mantanceMil { get; set; }
    }
    /// <summary>
    /// mil is nullable, so an item can exist without a mileage.
    /// </summary>
    public class GetMantanceItemDto
    {
        /// <summary>
        /// 保养项id
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 保养到期里程
        /// </summary>
        public Nullable<int> mil { get; set; }
        /// <summary>
        /// 保养项目
        /// </summary>
        public string mantanceItem { get; set; }
    }
    public class GetMantanceInfoDto
    {
        /// <summary>
        /// 保养到期里程
        /// </summary>
        public Nullable<int> mil { get; set; }
        /// <summary>
        /// 保养项目
        /// </summary>
        public string mantanceItem { get; set; }
    }
    /// <summary>
    /// The counts are nullable, so null means no count was returned, which is not the same as zero.
    /// </summary>
    public class GetExpireRemindDto
    {
        /// <summary>
        /// 总的各项信息总的不为空的条数
        /// </summary>
        public Nullable<int> mainDateCount { get; set; }
        /// <summary>
        /// 救援
        /// </summary>
        public Nullable<int> helpCount { get; set; }
        /// <summary>
        /// 审检到期
        /// </summary>
        public Nullable<int> collisionCount { get; set; }
        /// <summary>
        /// 预约保养到期
        /// </summary>
        public Nullable<int> reservationCount { get; set; }
        /// <summary>
        /// 保险到期
        /// </summary>
        public Nullable<int> safetyCount { get; set; }
        /// <summary>
        /// 劵到期
        /// </summary>
        public Nullable<int> examinedCount { get; set; }
        /// <summary>
        /// 4s门店ID
        /// </summary>
        public string loginLowerID { get; set; }
    }
    public class RescueAndAppointmentTelDto
    {
        /// <summary>
        /// 紧急救援电话
        /// </summary>
        public string RescueTel { get; set; }
        /// <summary>
        /// 保养预约电话
        /// </summary>
        public string OrderTel { get; set; }
    }
    /// <summary>
    /// nextMantanceDate is a DateTime, but nextMantanceMil is a string.
    /// </summary>
    public class GetTemplateDto
    {
        public int id { get; set; }
        public string macid { get; set; }
        public DateTime nextMantanceDate { get; set; }
        public string nextMantanceMil { get; set; }
        public int brand { get; set; }
        public int mantanceDefineId { get; set; }
        /// <summary>
        /// 机油产品
        /// </summary>
        public double oilReplace { get; set; }
        /// <summary>
        /// 刹车油产品
        /// </summary>
        public double brakeReplace { get; set; }
        /// <summary>
        /// 轮胎产品
        /// </summary>
        public double tireReplace { get; set; }
    }
    /// <summary>
    /// UID is documented here as the owner name, but the same field in SavaUser4sDto is a member
    /// card number; go by how it is filled.
    /// </summary>
    public class GetUser4sInfoDto
    {

        public int id { get; set; }
        /// <summary>
        /// 终端编号
        /// </summary>
        public string macid { get; set; }
        public string carColour { get; set; }
        public string linkman { get; set; }
        public string linktel { get; set; }
        /// <summary>
        /// 车主姓名
        /// </summary>
        public string UID { get; set; }
        public int score { get; set; }
        /// <summary>
        /// Non-nullable, so an unset purchase date reads as DateTime.MinValue.
        /// </summary>
        public DateTime purchaseDate { get; set; }
        public int clevel { get; set; }
        public string stel { get; set; }
        public string ctel { get; set; }
        /// <summary>
        /// 车主邮箱
        /// </summary>
        public string email { get; set; }
        public string policyNumber { get; set; }
        public string hawbNumber { get; set; }
        /// <summary>
        /// 保险到期
        /// </summary>
        public string insuranceDate { get; set; }
        /// <summary>
        /// 年审到期
        /// </summary>
        public string annualAuditDate { get; set; }
        public string engineNumber { get; set; }
        public bool smsNoticeMantance { get; set; }
        /// <summary>
        /// 品牌
        /// </summary>
        public int brand { get; set; }
        /// <summary>
        /// 保养标准
        /// </summary>
        public int mantanceDefineId { get; set; }
        /// <summary>
        /// 保险公司
        /// </summary>
        public int insurerId { get; set; }
        public string platenumber { get; set; }
        public string sim { get; set; }
    }
    /// <summary>
    /// The rows and page objects always exist after construction.
    /// </summary>
    public class MachineFileListsDto
    {
        public MachineFileListsDto()
        {
            rows = new List<MachineFilesDto>();
            page = new Page();
        }
        public int total { get; set; }
        public List<MachineFilesDto> rows { get; set; }
        public Page page { get; set; }
    }
    /// <summary>
    /// AddTime and SecureTimeExp are numeric timestamps, not DateTime values.
    /// </summary>
    public class MachineFilesDto
    {
        /// <summary>
        /// 车架号
        /// </summary>
        public string VINNumber { get; set; }
        /// <summary>
        /// 终端编号
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public long AddTime { get; set; }
        /// <summary>
        /// 车辆类型
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// 厂商名称(旧接口)
        /// </summary>
        public string Brand { get; set; }
        /// <summary>
        /// 车社姓名
        /// </summary>
        public string OwnerName { get; set; }
        /// <summary>
        /// 车主电话
        /// </summary>
        public string OwnerTel { get; set; }
        /// <summary>
        /// 保险公司
        /// </summary>
        public string InsuranceCarriers { get; set; }
        /// <summary>
        /// 保险到期时间
        /// </summary>
        public long SecureTimeExp { get; set; }
        /// <summary>
        /// 车牌号
        /// </summary>
        public string PlateNumber { get; set; }
        /// <summary>
        /// 车辆状态
        /// </summary>
        public bool IsLoan { get; set; }
    }
    /// <summary>
    /// 基本信息
    /// </summary>
    public class MachineInfoDto
    {
        /// <summary>
        /// 车架号
        /// </summary>
        public string VINNumber { get; set; }
        /// <summary>
        /// 终端编号
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 车辆类型
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// 厂商名称(旧接口)
        /// </summary>
        public string Brand { get; set; }
        public string Models { get; set; }
        public string Colour { get; set; }
        public string Tonnage { get; set; }
        public string EngineNum { get; set; }
        /// <summary>
        /// 车主姓名
        /// </summary>
        public string OwnerName { get; set; }
        public bool Gender { get; set; }
        public string OwnerTel { get; set; }
        public string OwnerAddress { get; set; }
        public string IDNumber { get; set; }
        public string EnterpriseNum { get; set; }
        public string StandbyTel { get; set; }
        public string StandbyAddr { get; set; }
    }
    /// <summary>
    /// 保险信息
    /// </summary>
    public class MachineSecureInfoDto
    {
        /// <summary>
        /// 保险公司
        /// </summary>
        public string InsuranceCarriers { get; set; }
        /// <summary>
        /// 保险类型
        /// </summary>
        public string SecureType { get; set; }
        /// <summary>
        /// 保单号
        /// </summary>
        public string PolicyNumber { get; set; }
        /// <summary>
        /// 保单价格
        /// </summary>
        public string PolicyPrice { get; set; }
        /// <summary>
        /// 购买日期
        /// </summary>
        public string PurchaseDate { get; set; }
        /// <summary>
        /// 保险到期
        /// </summary>
        public string SecureTimeExp { get; set; }
    }
    public class MachineLicenseInfoDto
    {
        /// <summary>
        /// 车牌号
        /// </summary>
        public string PlateNumber { get; set; }
        /// <summary>
        /// 登记证书号
        /// </summary>
        public string RegisterNum { get; set; }
        /// <summary>
        /// 营运证书号
        /// </summary>
        public string OperateFileNum { get; set; }
        /// <summary>
        /// 营运号
        /// </summary>
        public string OperateNum { get; set; }
        /// <summary>
        /// 营运界限
        /// </summary>
        public string ManageOffice { get; set; }
    }
    /// <summary>
    /// 抵押信息
    /// </summary>
    public class MachineLoanInfoDto
    {
        /// <summary>
        /// When IsLoan is false, the other loan fields may be empty.
        /// </summary>
        public bool IsLoan { get; set; }
        /// <summary>
        /// 办理日期
        /// </summary>
        public string HandleDate { get; set; }
        /// <summary>
        /// 抵押公司
        /// </summary>
        public string GuaranteeCorporation { get; set; }
        /// <summary>
        /// 抵押银行
        /// </summary>
        public string LoanBank { get; set; }
        /// <summary>
        /// 抵押总金额
        /// </summary>
        public string LoanAmount { get; set; }
        /// <summary>
        /// 实际抵押金额
        /// </summary>
        public string ActualLoanAmount { get; set; }
        /// <summary>
        /// 抵押签发日期
        /// </summary>
        public string LoanIssuingDate { get; set; }
        /// <summary>
        /// 抵押到期日期
        /// </summary>
        public string LoanMaturityDate { get; set; }
        /// <summary>
        /// 抵押余额
        /// </summary>
        public string SurplusLoanAmount { get; set; }
    }


    /// <summary>
    /// Paged policy list. The rows and page objects always exist after construction.
    /// </summary>
    public class PolicyTTListDto
    {
        public PolicyTTListDto()
        {
            rows = new List<PolicyTTDto>();
            page = new Page();
        }
        public int total { get; set; }
        public List<PolicyTTDto> rows { get; set; }
        public Page page { get; set; }
    }
    /// <summary>
    /// PolicyType selects what PolicyPrice means. Values outside 1 to 3 are not defined.
    /// </summary>
    public class PolicyTTDto
    {
        /// <summary>
        /// 车辆标识
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 是否审核
        /// </summary>
        public int IsAudit { get; set; }
        /// <summary>
        /// 审核人Guid
        /// </summary>
        public string Auditor { get; set; }
        /// <summary>
        /// 保险类型
        /// = 1 交强险
        /// = 2 商业险
        /// = 3 其他险种
        /// </summary>
        public int PolicyType { get; set; }
        /// <summary>
        /// 价值
        /// PolicyType字段= 1 时,代表交强险的总价
        /// = 2 时,代表商业险价格
        /// = 3 时,代表其他险种的价格
        /// </summary>
        public string PolicyPrice { get; set; }
        /// <summary>
        /// AddTime is a numeric timestamp.
        /// </summary>
        public long AddTime { get; set; }
        /// <summary>
        /// 车主姓名
        /// </summary>
        public string OwnerName { get; set; }
        /// <summary>
        /// 车主电话
        /// </summary>
        public string OwnerTel { get; set; }
        /// <summary>
        /// 车主身份证
        /// </summary>
        public string IDNumber { get; set; }
        /// <summary>
        /// 车主住在地址
        /// </summary>
        public string OwnerAddress { get; set; }
        /// <summary>
        /// 保险公司
        /// </summary>
        public string Brand { get; set; }
        /// <summary>
        /// 车架号
        /// </summary>
        public string VINNumber { get; set; }
    }
    /// <summary>
    /// Save request. Its date fields are DateTime, so an omitted one binds as DateTime.MinValue
    /// rather than null.
    /// </summary>
    public class SavaUser4sDto
    {
        public int id { get; set; }
        /// <summary>
        /// 短信提醒保养
        /// </summary>
        public bool smsNoticeMantance { get; set; }
        /// <summary>
        /// 发动机号
        /// </summary>
        public string engineNumber { get; set; }
        /// <summary>
        /// 年审到期
        /// </summary>
        public DateTime annualAuditDate { get; set; }
        /// <summary>
        /// 保险到期
        /// </summary>
        public DateTime insuranceDate { get; set; }
        /// <summary>
        /// 身份证号
        /// </summary>
        public string hawbNumber { get; set; }
        public string policyNumber { get; set; }
        public string email { get; set; }
        /// <summary>
        /// 仓库联系人电话
        /// </summary>
        public string ctel { get; set; }
        /// <summary>
        /// 来店电话
        /// </summary>
        public string stel { get; set; }
        /// <summary>
        /// 会员等级
        /// </summary>
        public int clevel { get; set; }
        /// <summary>
        /// 购买时间
        /// </summary>
        public DateTime PurchaseDate { get; set; }
        /// <summary>
        /// 联系人电话
        /// </summary>
        public string linktel { get; set; }
        /// <summary>
        /// 联系人姓名
        /// </summary>
        public string linkman { get; set; }
        /// <summary>
        /// 会员分数
        /// </summary>
        public int score { get; set; }
        /// <summary>
        /// 会员卡卡号
        /// </summary>
        public string UID { get; set; }
        public string carColour { get; set; }
        /// <summary>
        /// 保养标准
        /// </summary>
        public int mantanceDefineId { get; set; }
        /// <summary>
        /// 品牌
        /// </summary>
        public int brand { get; set; }
        /// <summary>
        /// 型号
        /// </summary>
        public int model { get; set; }
        /// <summary>
        /// insurerId is an int code, and 0 when unset.
        /// </summary>
        public int insurerId { get; set; }
        public string platenumber { get; set; }
        public string fullName { get; set; }
        /// <summary>
        /// SIM卡号
        /// </summary>
        public string sim { get; set; }
    }
}
