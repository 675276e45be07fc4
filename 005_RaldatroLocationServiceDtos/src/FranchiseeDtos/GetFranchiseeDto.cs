namespace Raldatro.LocationService.Dtos.FranchiseeDtos
{
    /// <summary>
    /// A franchisee location for map display; Lat and Lon are decimal degrees, with Lat being
    /// north-south and Lon being east-west.
    /// </summary>
    public class GetFranchiseeDto
    {
        /// <summary>
        /// 加盟商名称
        /// </summary>
        public string FranchiseeName { get; set; }

        /// <summary>
        /// 加盟商类型
        /// </summary>
        public int FranchiseeType { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        public double Lat { get; set; }

        /// <summary>
        /// 经度
        /// </summary>
        public double Lon { get; set; }

        /// <summary>
        /// 联系人电话
        /// </summary>
        public string LinkNumber { get; set; }

        /// <summary>
        /// 外观图片
        /// </summary>
        public string FacadePic { get; set; }

        /// <summary>
        /// 加盟商地址
        /// </summary>
        public string FranchiseeAddr { get; set; }
    }
}
