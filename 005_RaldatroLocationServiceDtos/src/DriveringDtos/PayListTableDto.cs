/*
 * Pages PayListDto rows with a totalCount. rows starts null because no constructor fills it.
 */
using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.DriveringDtos
{
   public class PayListTableDto
    {
        /// <summary>
        /// 总条数
        /// </summary>
        public int totalCount { get; set; }
        /// <summary>
        /// 规则列表
        /// </summary>
        public List<PayListDto> rows { get; set; }
    }
}
