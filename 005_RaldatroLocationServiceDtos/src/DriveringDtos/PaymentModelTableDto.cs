using static Raldatro.GpsModel.VerifyMessage.PaymentManage;
using System;
using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.DriveringDtos
{
    /// <summary>
    /// One payment rule with its package list. Packages is not initialised and can be null.
    /// </summary>
    public class PaymentModelListDto
    {
        /// <summary>
        /// 规则标识
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 规则模式
        /// </summary>
        public string Model { get; set; }
        
        /// <summary>
        /// 规则时间
        /// </summary>
        public DateTime AddTime { get; set; }
        /// <summary>
        /// 规则描述
        /// </summary>
        public string Describe { get; set; }
        
        /// <summary>
        /// 规则集合
        /// </summary>
        public List<PayPackage> Packages { get; set; }
    }

    /// <summary>
    /// Paged list of payment rules. totalCount can exceed rows.Count.
    /// </summary>
    public class PaymentModelTableDto
    {
        /// <summary>
        /// 总条数
        /// </summary>
        public int totalCount { get; set; }
        /// <summary>
        /// 规则列表
        /// </summary>
        public List<PaymentModelListDto> rows { get; set; }
    }
}
