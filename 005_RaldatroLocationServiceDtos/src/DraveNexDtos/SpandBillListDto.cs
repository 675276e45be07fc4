/*
 * Pages GetSpandBillDto rows with a total and a shared Summary block. The constructor fills rows
 * and summary so neither starts null.
 */
using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.DraveNexDtos
{
    public class SpandBillListDto
    {
        public SpandBillListDto()
        {
            this.rows = new List<GetSpandBillDto>();
            this.summary = new Summary();
        }
        public int total { get; set; }

        public List<GetSpandBillDto> rows { get; set; }
        public Summary summary { get; set; }
    }
}
