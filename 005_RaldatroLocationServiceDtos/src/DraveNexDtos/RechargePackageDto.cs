/*
 * Holds three recharge package amounts as doubles in properties suffixed 1 to 3. Each is 0 when
 * not set.
 */
using Raldatro.LocationService.Dtos.CarHardWare;

namespace Raldatro.LocationService.Dtos.DraveNexDtos
{
    public class RechargePackageDto
    {
        /// <summary>
        /// 1个月金额
        /// </summary>
        public double RechargePackage1 { get; set; }
        /// <summary>
        /// 2个月金额
        /// </summary>
        public double RechargePackage2 { get; set; }
        /// <summary>
        /// 6个月金额
        /// </summary>
        public double RechargePackage3 { get; set; }
    }
}
