namespace Raldatro.LocationService.Dtos.GpsUser4SDtos
{ 
    /// <summary>
    /// 保存到保养受理表中去的
    /// </summary>
    public class SaveMantanceAcceptedDto
    {
        /// <summary>
        /// 保养项目定义的ID
        /// </summary>
        public int mantanceDefineId { get; set; }

        /// <summary>
        /// GPS超级用户座席的id
        /// </summary>
        public int? custId { get; set; }

        /// <summary>
        /// 设备唯一id
        /// </summary>
        public string macid { get; set; }

        /// <summary>
        /// 受理Id
        /// </summary>
        public string uid { get; set; }

        /// <summary>
        /// 维修工人
        /// </summary>
        public string worker { get; set; }

        /// <summary>
        /// 服务商id
        /// </summary>
        public string branch { get; set; }

        /// <summary>
        /// 服务类型
        /// </summary>
        public string ntype { get; set; }

        /// <summary>
        /// 标识
        /// </summary>
        public string notea { get; set; }
    }
}
