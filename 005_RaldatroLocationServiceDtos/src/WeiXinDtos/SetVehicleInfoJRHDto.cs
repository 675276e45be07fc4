/*
 * Carries the macid with plate, brand, model and warranty time, the same fields
 * GetVehicleInfoJRHDto holds, without its SIM and date fields.
 */
namespace Raldatro.LocationService.Dtos.WeiXinDtos
{
    public class SetVehicleInfoJRHDto
    {
        public string Macid { get; set; }

        /// <summary>
        /// Vname matches the plate field of GetVehicleInfoJRHDto in name and type.
        /// </summary>
        public string Vname { get; set; }
        /// <summary>
        /// 品牌
        /// </summary>
        public string Vbrand { get; set; }
        /// <summary>
        /// 型号
        /// </summary>
        public string Vmodel { get; set; }
        /// <summary>
        /// 保修时间
        /// </summary>
        public long Vinsurance { get; set; }
    }
}
