using System;

namespace Raldatro.LocationService.Dtos.Enterprise
{
    /// <summary>
    /// Spreadsheet form of InsuranceInfoDto; the dates arrive as text and are keyed by Macid.
    /// </summary>
    public class InsuranceInfoExcelDto
    {

        /// <summary>
        /// 设备Macid
        /// </summary>
        public string Macid { get; set; }

        /// <summary>
        /// 投保单号
        /// </summary>
        public String PolicyNumber { get; set; }

        /// <summary>
        /// 生效日期
        /// </summary>
        public string EffectiveDate { get; set; }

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
        public string LiabilityInsuranceOutTime { get; set; }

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
        public string PropertyInsuranceOutTime { get; set; }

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
