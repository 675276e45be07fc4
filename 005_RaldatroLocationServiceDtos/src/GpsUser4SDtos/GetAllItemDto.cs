namespace Raldatro.LocationService.Dtos.GpsUser4SDtos
{
    /// <summary>
    /// One maintenance item definition; a null mantanceMil means the item has no mileage interval.
    /// </summary>
    public class GetAllItemDto
    {
        /// <summary>
        /// id标识
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// 保养项目
        /// </summary>
        public string MantanceItem { get; set; }

        /// <summary>
        /// 保养公里数
        /// </summary>
        public int? mantanceMil { get; set; }
    }
}
