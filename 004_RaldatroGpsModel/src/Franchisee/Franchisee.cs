using System;

namespace Raldatro.GpsModel.Franchisee
{
    /// <summary>
    /// 加盟店，按坐标做球面地理索引
    /// </summary>
    public class Franchisee
    {
        /// <summary>
        /// Point 默认为空坐标，方便直接写入 coordinates
        /// </summary>
        public Franchisee()
        {
            Point = new Position();
        }
        /// <summary>
        /// 流水Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 店名
        /// </summary>
        public string FranchiseeNmae { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public FranchiseeEnum FranchiseeType { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        public string LinkNumber { get; set; }
        /// <summary>
        /// 坐标(经度在前)
        /// </summary>
        public Position Point { get; set; }
        /// <summary>
        /// 门面照片
        /// </summary>
        public string FacadePic { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public string FranchiseeAddr { get; set; }
    }
}
