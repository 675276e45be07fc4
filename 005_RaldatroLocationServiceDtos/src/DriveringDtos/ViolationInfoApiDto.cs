using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.DriveringDtos
{
    /// <summary>
    /// Raw violation API response in which every field is a string. Values must be parsed before
    /// being copied into the typed DTOs.
    /// </summary>
    public class ViolationInfoApiDto
    {
        /// <summary>
        /// 返回码
        /// </summary>
        public string resultcode { get; set; }
        /// <summary>
        /// 返回说明
        /// </summary>
        public string reason { get; set; }
        /// <summary>
        /// 信息明细
        /// </summary>
        public ViolationInfoDetails result { get; set; }

    }

    /// <summary>
    /// 违章明细
    /// </summary>
    public class ViolationInfoDetails
    {
        /// <summary>
        /// 所属省份
        /// </summary>
        public string province { get; set; }
        /// <summary>
        /// 所属城市
        /// </summary>
        public string city { get; set; }
        /// <summary>
        /// 车牌号
        /// </summary>
        public string hphm { get; set; }
        /// <summary>
        /// 车牌类型
        /// </summary>
        public string hpzl { get; set; }
        /// <summary>
        /// 信息明细
        /// </summary>
        public List<InfoList> lists { get; set; }
    }

    /// <summary>
    /// 信息集合
    /// </summary>
    public class InfoList
    {
        /// <summary>
        /// 违章日期
        /// </summary>
        public string date { get; set; }
        /// <summary>
        /// 违章位置
        /// </summary>
        public string area { get; set; }
        /// <summary>
        /// 违章行为
        /// </summary>
        public string act { get; set; }
        /// <summary>
        /// 违章代码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 积分
        /// </summary>
        public string fen { get; set; }
        /// <summary>
        /// 罚款
        /// </summary>
        public string money { get; set; }
        /// <summary>
        /// 状态  0未处理  1已处理
        /// </summary>
        public string handled { get; set; }
        /// <summary>
        /// 处理文号
        /// </summary>
        public string archiveno { get; set; }
    }
}
