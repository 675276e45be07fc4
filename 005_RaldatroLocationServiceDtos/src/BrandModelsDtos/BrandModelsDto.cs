namespace Raldatro.LocationService.Dtos.BrandModelsDtos
{
    /// <summary>
    /// Vehicle model name with its key.
    /// </summary>
    public class BrandModelsDto
    {
        /// <summary>
        /// 主键
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 车型名称
        /// </summary>
        public string brandmodel { get; set; }
    }

    /// <summary>
    /// Brand id and brand name.
    /// </summary>
    public class BrandsDto
    {
        /// <summary>
        /// 品牌Id
        /// </summary>
        public int bid { get; set; }

        /// <summary>
        /// 品牌名称
        /// </summary>
        public string bname { get; set; }
    }
}
