/*
 * BillDto pages BillData records with a separate TotalCount. CLBGetBillsDto is one bill line, with
 * Amount as a string and Time as a long.
 */
using Raldatro.FastTransaction.Data;
using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.DraveNexDtos
{
    public class BillDto
    {
        public List<BillData> List { get; set; }
        public int TotalCount { get; set; }
    }

    public class CLBGetBillsDto
    {
        /// <summary>
        /// 金额
        /// </summary>
        public string Amount { get; set; }
        /// <summary>
        /// 账单类型
        /// </summary>
        public string Content { get; set; }

        public long Time { get; set; }
    }
}
