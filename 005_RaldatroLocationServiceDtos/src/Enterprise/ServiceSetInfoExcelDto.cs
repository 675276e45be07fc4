namespace Raldatro.LocationService.Dtos.Enterprise
{
    /// <summary>
    /// Spreadsheet form of ServiceSetInfoDto; every field is text, so numbers and dates must be
    /// parsed before they become the long or double fields.
    /// </summary>
    public class ServiceSetInfoExcelDto
    {

        /// <summary>
        /// 设备的Id标识
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 保险到期时间（商业保险）
        /// </summary>
        public string InsuranceOutTime { get; set; }

        /// <summary>
        /// 年检生效日期
        /// </summary>
        public string AnnualCheckEffectiveDate { get; set; }

        /// <summary>
        /// 二级维护截至日期
        /// </summary>
        public string TwoLevelMatainDueTime { get; set; }

        /// <summary>
        /// 维护时间
        /// </summary>
        public string MatainTime { get; set; }

        /// <summary>
        /// 维护公里数
        /// </summary>
        public string MatainMil { get; set; }

        /// <summary>
        /// 每公里费用
        /// </summary>
        public string FuelCostPerKilometer { get; set; }

        /// <summary>
        /// Text form of the per-hundred-kilometre average, for example "8".
        /// </summary>
        public string AverageHundredFuelCostPHK { get; set; }

        /// <summary>
        /// 平均油耗每公里
        /// </summary>
        public string AverageFuelCostPHK { get; set; }

        /// <summary>
        /// 过期报废评审日期
        /// </summary>
        public string OverdueDateGradeEvaluation { get; set; }

        /// <summary>
        /// 年检时间
        /// </summary>
        public string AnnualSurveyDate { get; set; }

        /// <summary>
        /// 服务开始时间
        /// </summary>
        public string ServiceBegin { get; set; }

        /// <summary>
        /// 服务截至时间
        /// </summary>
        public string ServiceEndTime { get; set; }

        /// <summary>
        /// SIM启动时间
        /// </summary>
        public string SimStartTime { get; set; }

        /// <summary>
        /// SIM过期时间
        /// </summary>
        public string SimOverDueTime { get; set; }

        /// <summary>
        /// SIM密码
        /// </summary>
        public string SimPassword { get; set; }

        /// <summary>
        /// 提前天数
        /// </summary>
        public string NumberDaysInAdvance { get; set; }

        /// <summary>
        /// 交强险过期时间
        /// </summary>
        public string LiabilityInsuranceOutTime { get; set; }

        /// <summary>
        /// 车损险过期时间
        /// </summary>
        public string PropertyInsuranceOutTime { get; set; }

    }
}
