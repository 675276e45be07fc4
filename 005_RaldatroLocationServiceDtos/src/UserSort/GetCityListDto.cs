namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// The counts are ints, while keys, codes, abbr and province are strings. province is described
    /// as needing 7 characters.
    /// </summary>
    public class GetCityListDto
    {
        /// <summary>
        /// 城市第一个拼音拿出来
        /// </summary>
        public string keys { get; set; }
        /// <summary>
        /// 城市编码
        /// </summary>
        public string city_code { get; set; }
        /// <summary>
        /// 城市名称
        /// </summary>
        public string city_name { get; set; }
        /// <summary>
        /// 车牌尾量  新车牌个数
        /// </summary>
        public int classa { get; set; }
        /// <summary>
        /// 车牌尾量  库存车牌个数
        /// </summary>
        public int classno { get; set; }
        /// <summary>
        /// 车架尾量  新车架个数
        /// </summary>
        public int engine { get; set; }
        /// <summary>
        /// 车架尾量  车架简写
        /// </summary>
        public string abbr { get; set; }
        /// <summary>
        /// 车架尾量  库存车架个数
        /// </summary>
        public int engineno { get; set; }
        /// <summary>
        /// 没有dlgj 可以不用看它     车机尾量  车机存量
        /// </summary>
        public int regist { get; set; }
        /// <summary>
        /// 没有dlgj 可以不用看它      车机尾量  车机新量
        /// </summary>
        public int registno { get; set; }
        /// <summary>
        /// 车架尾量 需要的7位
        /// </summary>
        public string province { get; set; }
    }
}
