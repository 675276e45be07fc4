/*
 * Paged list of risk-alarm rows: a total, the rows and a Page. The list and the Page are created
 * in the constructor, so an empty result is complete. RISKalarmDto keeps times such as AlarmDate,
 * Dwtime and HeartTime as long values. ExpirationDate appears twice, once as a string and once as
 * ExpirationLongDate.
 */
using Raldatro.LocationService.Dtos.Enterprise;
using System;
using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.Statistics
{
    public class RISKlarmListDto
    {
        public RISKlarmListDto()
        {
            rows = new List<RISKalarmDto>();
            page = new Page();
        }

        public int total { get; set; }

        public List<RISKalarmDto> rows { get; set; }

        public Page page { get; set; }
    }

    public class RISKalarmDto
    {
        public int Isexistence { get; set; }
        public Guid Userid { get; set; }
        public string Macid { get; set; }
        public string FullName { get; set; }
        public string Sim { get; set; }
        public string SuperCustom { get; set; }
        public string Ptype { get; set; }
        public string ExpirationDate { get; set; }
        public long ExpirationLongDate { get; set; }
        public long AlarmDate { get; set; }
        public long Dwtime { get; set; }
        public long HeartTime {get;set;}
        public int IsFollow { get; set; }
        public long ServerTime { get; set; }
        public long UpdateTime { get; set; }
        public double Speed { get; set; }
    }
}
