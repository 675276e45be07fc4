/*
 * Pages customer rows with a totalCount. rows has no initializer, so it stays null until a caller
 * assigns it.
 */
using System.Collections.Generic;
namespace Raldatro.LocationService.Dtos.DriveringDtos
{
    public class KBcustomerInfoTableDto
    {
        /// <summary>
        /// 总条数
        /// </summary>
        public int totalCount { get; set; }
        /// <summary>
        /// 客户信息
        /// </summary>
        public List<KBcustomerInfoSingleDto> rows { get; set; }
    }
}
