using System;

namespace Raldatro.LocationService.Dtos.Enterprise
{
    /// <summary>
    /// 服务设置DTO
    /// </summary>
    public class ServiceSetInfoDto
    {
        /// <summary>
        /// 索引Id
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 保险到期时间（商业保险）
        /// </summary>
        public Int64 InsuranceOutTime { get; set; }

        /// <summary>
        /// 年检生效日期
        /// </summary>
        public Int64 AnnualCheckEffectiveDate { get; set; }

        /// <summary>
        /// 二级维护截至日期
        /// </summary>
        public Int64 TwoLevelMatainDueTime { get; set; }

        /// <summary>
        /// 维护时间
        /// </summary>
        public Int64 MatainTime { get; set; }

        /// <summary>
        /// 维护公里数
        /// </summary>
        public double MatainMil { get; set; }

        /// <summary>
        /// 每公里费用
        /// </summary>
        public double FuelCostPerKilometer { get; set; }

        /// <summary>
        /// Average fuel use per hundred kilometres, which is 100 times the per-kilometre figure;
        /// for example, 0.08 per km gives 8.
        /// </summary>
        public double AverageHundredFuelCostPHK { get; set; }

        /// <summary>
        /// 平均油耗每公里
        /// </summary>
        public double AverageFuelCostPHK { get; set; }

        /// <summary>
        /// 过期报废评审日期
        /// </summary>
        public Int64 OverdueDateGradeEvaluation { get; set; }

        /// <summary>
        /// 年检时间
        /// </summary>
        public Int64 AnnualSurveyDate { get; set; }

        /// <summary>
        /// 服务开始时间
        /// </summary>
        public Int64 ServiceBegin { get; set; }

        /// <summary>
        /// 服务截至时间
        /// </summary>
        public Int64 ServiceEndTime { get; set; }

        /// <summary>
        /// SIM启动时间
        /// </summary>
        public Int64 SimStartTime { get; set; }

        /// <summary>
        /// SIM过期时间
        /// </summary>
        public Int64 SimOverDueTime { get; set; }

        /// <summary>
        /// SIM密码
        /// </summary>
        public String SimPassword { get; set; }

        /// <summary>
        /// 提前天数
        /// </summary>
        public int NumberDaysInAdvance { get; set; }

        /// <summary>
        /// 交强险过期时间
        /// </summary>
        public Int64 LiabilityInsuranceOutTime { get; set; }

        /// <summary>
        /// 车损险过期时间
        /// </summary>
        public Int64 PropertyInsuranceOutTime { get; set; }

    }
}
