/*
 * Holds annual-inspection and insurance expiry times as strings; GetHomeDataDto carries the same
 * two fields.
 */
namespace Raldatro.LocationService.Dtos.YunZhiXingDtos
{
    public class AnnualAndInsuranceDto
    {
        /// <summary>
        /// 年检到期时间
        /// </summary>
        public string AnnualExpiredTime { get; set; }
        /// <summary>
        /// 保险到期时间
        /// </summary>
        public string InsuranceExpiredTime { get; set; }
    }
}
