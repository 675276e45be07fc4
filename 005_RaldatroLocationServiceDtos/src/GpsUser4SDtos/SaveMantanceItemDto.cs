namespace Raldatro.LocationService.Dtos.GpsUser4SDtos
{
    /// <summary>
    /// 保存保养项目的Dto
    /// </summary>
    public class SaveMantanceItemDto
    {
        /// <summary>
        /// 车主id
        /// </summary>
        public int? custId { get; set; }

        /// <summary>
        /// 保养项目类型，注技术服 1 更换 2 选配
        /// </summary>
        public int? itemType { get; set; }

        /// <summary>
        /// 保养项目定义Id
        /// </summary>
        public int? mantanceId { get; set; }

        /// <summary>
        /// 保养公里数
        /// </summary>
        public int? mantanceMil { get; set; }

        /// <summary>
        /// 保养内容
        /// </summary>
        public string mantanceObj { get; set; }
        /// <summary>
        /// 技术服务项目
        /// </summary>
        public int itemid { get; set; }

        /// <summary>
        /// 公里数,注技术服务公里数
        /// </summary>
        public int mil { get; set; }
    }
}
