using System;
using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.DriveringDtos
{
    /// <summary>
    /// Violation record list with a string result code. Lists may be null when no data comes back.
    /// </summary>
    public class ViolationRecordDto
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
        /// 违章信息 
        /// </summary>
        public List<ViolationInfo> Lists { get; set; }
    }

    /// <summary>
    /// Same fields and types as ViolationInfoDto. A change to one should be made to the other too.
    /// </summary>
    public class ViolationInfo
    {
        /// <summary>
        /// 日期
        /// </summary>
        public DateTime Date { get; set; }
        /// <summary>
        /// 违章位置
        /// </summary>
        public string Area { get; set; }

        /// <summary>
        /// 违章行为
        /// </summary>
        public string Act { get; set; }

        /// <summary>
        /// 违章代码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 扣分分数
        /// </summary>
        public int Fen { get; set; }

        /// <summary>
        /// 罚款金额
        /// </summary>
        public string Money { get; set; }

        /// <summary>
        /// 违章处理状态
        /// </summary>
        public int Handled { get; set; }
    }
}
