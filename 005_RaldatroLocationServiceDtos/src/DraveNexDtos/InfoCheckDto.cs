using Raldatro.LocationService.Dtos.ErrEnumDto;
using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.DraveNexDtos
{
    /// <summary>
    /// Batch transfer result. SuccessCount is a count, while FailList holds the actual failed
    /// codes.
    /// </summary>
    public class InfoCheckDto
    {
        /// <summary>
        /// 批量赠送二维码返回状态结果
        /// </summary>
        public int State { get; set; }
        /// <summary>
        /// 需要转移二维码数量
        /// </summary>
        public int WillTransferCount { get; set; }
        /// <summary>
        /// 失败列表
        /// </summary>
        public List<long> FailList { get; set; }
        /// <summary>
        /// 成功列表
        /// </summary>
        public int SuccessCount { get; set; }
    }
}
