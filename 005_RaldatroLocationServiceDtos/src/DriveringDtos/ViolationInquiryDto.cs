using Raldatro.LocationService.Dtos.CarHardWare;
using System;
using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.DriveringDtos
{
    /// <summary>
    /// Normalised violation query result. Unlike the raw API shapes, its fields are typed: Date is
    /// a DateTime and Fen and Handled are ints.
    /// </summary>
    public class ViolationInquiryDto
    {
        /// <summary>
        /// 返回码
        /// </summary>
        public int ErrorCode { get; set; }
        /// <summary>
        /// 返回说明
        /// </summary>
        public string Resmsg { get; set; }
        /// <summary>
        /// 违章列表
        /// </summary>
        public List<ViolationInfoDto> QueryResult { get; set; }
    }

    /// <summary>
    /// 违章数据
    /// </summary>
    public class ViolationInfoDto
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
