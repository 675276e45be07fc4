using System;

namespace Raldatro.LocationService.Dtos.DraveNexDtos
{
    /// <summary>
    /// QR code type with its gift amount. Threshold and IncrementMoney are only meaningful when
    /// IsIncrement is true.
    /// </summary>
    public class QRcodeTypeDto
    {
        /// <summary>
        /// 标识
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Describe { get; set; }
        /// <summary>
        /// 赠送金额
        /// </summary>
        public int GiftAmount { get; set; }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime AddTime { get; set; }
        /// <summary>
        /// 增量
        /// </summary>
        public int Threshold { get; set; }
        /// <summary>
        /// 增量金额
        /// </summary>
        public int IncrementMoney { get; set; }
        /// <summary>
        /// 是否增量
        /// </summary>
        public bool IsIncrement { get; set; }
    }
}
