using System;

namespace Raldatro.LocationService.Dtos.Enterprise
{
    /// <summary>
    /// Insurance record; every date field is a long time value, and its text form in the
    /// spreadsheet version must be converted before saving.
    /// </summary>
    public class InsuranceInfoDto
    {

        /// <summary>
        /// 主键id
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 投保单号
        /// </summary>
        public String PolicyNumber { get; set; }

        /// <summary>
        /// 生效日期
        /// </summary>
        public Int64 EffectiveDate { get; set; }

        /// <summary>
        /// 承保公司
        /// </summary>
        public string ContractorCompany { get; set; }

        /// <summary>
        /// 交强险保单
        /// </summary>
        public String LiabilityInsuranceNumber { get; set; }

        /// <summary>
        /// 交强险失效
        /// </summary>
        public Int64 LiabilityInsuranceOutTime { get; set; }

        /// <summary>
        /// 交强险公司
        /// </summary>
        public string LiabilityInsuranceCompany { get; set; }

        /// <summary>
        /// 车损险保单号
        /// </summary>
        public String PropertyInsurancePolicyNo { get; set; }

        /// <summary>
        /// 车损险失效
        /// </summary>
        public Int64 PropertyInsuranceOutTime { get; set; }

        /// <summary>
        /// 车损公司
        /// </summary>
        public string PropertyInsuranceCompany { get; set; }

        /// <summary>
        /// 商业险保单号
        /// </summary>
        public String CommercialInsurancePolicyNo { get; set; }

        /// <summary>
        /// 险种
        /// </summary>
        public String InsuranceType { get; set; }
    }
}
