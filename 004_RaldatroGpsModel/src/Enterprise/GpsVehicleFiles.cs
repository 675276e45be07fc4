using System;

namespace Raldatro.GpsModel.Enterprise {
    /// <summary>
    /// 车辆档案
    /// </summary>
    public class GpsVehicleFiles {

        /// <summary>
        /// Unset dates start at the Unix epoch in UTC rather than DateTime.MinValue, so every
        /// listed date has a fixed "not filled in" value that survives serialization and time zone
        /// conversion. Code that checks whether a date has been entered should compare against
        /// 1970-01-01 UTC.
        /// </summary>
        public GpsVehicleFiles() {
            // One shared value is enough because DateTime is a value type: each assignment below
            // stores its own copy, so changing one date never touches another.
            DateTime tem = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            // AnnualCheckEffectiveDate is not in this list and keeps default(DateTime), year 1,
            // with DateTimeKind.Unspecified. An unset value for it therefore looks different from
            // the other dates.
            this.RegistrationDate = tem;
            this.EffectiveDate = tem;
            this.LiabilityInsuranceOutTime = tem;
            this.PropertyInsuranceOutTime = tem;
            this.InsuranceOutTime = tem;
            this.TwoLevelMatainDueTime = tem;
            this.LastMatainTime = tem;
            this.OverdueDateGradeEvaluation = tem;
            this.AnnualSurveyDate = tem;
            this.ServiceBegin = tem;
            this.ServiceEndTime = tem;
            this.SimStartTime = tem;
            this.SimOverDueTime = tem;
            // Any new DateTime property needs a line here, or its unset value will be year 1
            // instead of the epoch.
            this.MatainTime = tem;

        }

        /// <summary>
        /// 系统ID，唯一标识
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 车辆电话
        /// </summary>
        public string CarPhone { get; set; }

        /// <summary>
        /// 车辆类型
        /// </summary>
        public string CarType { get; set; }

        /// <summary>
        /// 运营模式
        /// </summary>
        public string CarDoBusinessPattern { get; set; }

        /// <summary>
        /// 车牌颜色
        /// </summary>
        public string CarNumColor { get; set; }

        /// <summary>
        /// 车身颜色
        /// </summary>
        public string CarColor { get; set; }

        /// <summary>
        /// 车辆厂牌
        /// </summary>
        public string CarBrand { get; set; }

        /// <summary>
        /// 油箱类型
        /// </summary>
        public string FuelTankModel { get; set; }

        /// <summary>
        /// 视频设备ID
        /// </summary>
        public string DVRDeviceId { get; set; }

        /// <summary>
        /// 第三方设备类型
        /// </summary>
        public string ThridPartDeviceType { get; set; }

        #region 注册登记信息

        /// <summary>
        /// 道路运输证号
        /// </summary>
        public string TransportCertificateNumber { get; set; }

        /// <summary>
        /// 线路性质
        /// </summary>
        public string LineProperty { get; set; }

        /// <summary>
        /// 档案编号
        /// </summary>
        public string FilesNumber { get; set; }

        /// <summary>
        /// 登记日期
        /// </summary>
        public DateTime RegistrationDate { get; set; }

        /// <summary>
        /// 核定座位
        /// </summary>
        public string CheckSeat { get; set; }

        /// <summary>
        /// 发动机号
        /// </summary>
        public string EngineNumber { get; set; }

        /// <summary>
        /// 车架编号
        /// </summary>
        public string VehicleFrameNumber { get; set; }

        /// <summary>
        /// 使用卡号
        /// </summary>
        public string UseCardNuber { get; set; }

        #endregion

        #region 业户信息

        /// <summary>
        /// 业户姓名	
        /// </summary>
        public string OwnersName { get; set; }

        /// <summary>
        /// 业户身份证号
        /// </summary>
        public string IdentityNumber { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        public string Gender { get; set; }

        /// <summary>
        /// 证件号
        /// </summary>
        public string CertificateNumber { get; set; }

        /// <summary>
        /// 证件地址
        /// </summary>
        public string CertificateAddress { get; set; }

        /// <summary>
        /// 户口所在地
        /// </summary>
        public string DestinationSite { get; set; }

        /// <summary>
        /// 联系电话
        /// </summary>
        public string CarOwnerPhone { get; set; }

        /// <summary>
        /// 车主电子邮箱
        /// </summary>
        public string CarOwnerEmail { get; set; }

        /// <summary>
        /// 单位名称
        /// </summary>
        public string WorkUnit { get; set; }

        /// <summary>
        /// 邮寄地址
        /// </summary>
        public string PostalAddress { get; set; }

        /// <summary>
        /// 邮政编码
        /// </summary>
        public string PostCode { get; set; }

        #endregion

        #region 保险信息

        /// <summary>
        /// 交强险保险单号
        /// </summary>
        public string PolicyNumber { get; set; }

        /// <summary>
        /// 生效日期
        /// </summary>
        public DateTime EffectiveDate { get; set; }

        /// <summary>
        /// 承保公司
        /// </summary>
        public string ContractorCompany { get; set; }

        /// <summary>
        /// 保险单号
        /// </summary>
        public string LiabilityInsuranceNumber { get; set; }

        /// <summary>
        /// 有效截止时间
        /// </summary>
        public DateTime LiabilityInsuranceOutTime { get; set; }

        /// <summary>
        /// 保险公司
        /// </summary>
        public string LiabilityInsuranceCompany { get; set; }

        /// <summary>
        /// 财产保险保单号
        /// </summary>
        public string PropertyInsurancePolicyNo { get; set; }

        /// <summary>
        /// 财产保险有效截止日期
        /// </summary>
        public DateTime PropertyInsuranceOutTime { get; set; }

        /// <summary>
        /// 财产保险保险公司
        /// </summary>
        public string PropertyInsuranceCompany { get; set; }

        /// <summary>
        /// 商业险保单号
        /// </summary>
        public string CommercialInsurancePolicyNo { get; set; }

        /// <summary>
        /// 商业险险种
        /// </summary>
        public string InsuranceType { get; set; }

        /// <summary>
        /// 年审生效日期
        /// </summary>
        public DateTime AnnualCheckEffectiveDate { get; set; }

        /// <summary>
        /// 年审有效日期
        /// </summary>
        public DateTime InsuranceOutTime { get; set; }

        /// <summary>
        /// 三级营运车辆等级评定截止日期
        /// </summary>
        public DateTime TwoLevelMatainDueTime { get; set; }

        /// <summary>
        /// 停运日期
        /// </summary>
        public DateTime MatainTime { get; set; }

        /// <summary>
        /// 停运最大行驶里程
        /// </summary>
        public double MatainMil { get; set; }

        #endregion
        #region 车辆技术信息

        /// <summary>
        /// 上次保养时间
        /// </summary>
        public DateTime LastMatainTime { get; set; }

        /// <summary>
        /// 上次保养里程
        /// </summary>
        public double LastMatainMil { get; set; }

        /// <summary>
        /// 百公里油费
        /// </summary>
        public double FuelCostPerKilometer { get; set; }

        /// <summary>
        /// 完全平均油耗/100
        /// </summary>
        public double AverageHundredFuelCostPHK { get; set; }

        /// <summary>
        /// 油料成本
        /// </summary>
        public double AverageFuelCostPHK { get; set; }
        #endregion

        #region 车辆维护信息

        /// <summary>
        /// 等级评定有效到期日期
        /// </summary>
        public DateTime OverdueDateGradeEvaluation { get; set; }

        /// <summary>
        /// 年度检测有效到期时间
        /// </summary>
        public DateTime AnnualSurveyDate { get; set; }
        #endregion

        #region SIM卡信息

        /// <summary>
        /// 提醒联系电话
        /// </summary>
        public string NoticeUserPhone { get; set; }

        /// <summary>
        /// 服务期限起始时间
        /// </summary>
        public DateTime ServiceBegin { get; set; }

        /// <summary>
        /// 服务费用截止时间
        /// </summary>
        public DateTime ServiceEndTime { get; set; }

        /// <summary>
        /// SIM卡生成日期
        /// </summary>
        public DateTime SimStartTime { get; set; }

        /// <summary>
        /// SIM卡过期日期
        /// </summary>
        public DateTime SimOverDueTime { get; set; }

        /// <summary>
        /// SIM卡密码
        /// </summary>
        public string SimPassword { get; set; }

        /// <summary>
        /// 档案到期提醒
        /// </summary>
        public int NumberDaysInAdvance { get; set; }

        #endregion

    }
}
