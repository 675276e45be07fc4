/*
 * Carries a sale request: login, buyer and school Guids, userNames, macid, an out_time string,
 * phone_num and remark.
 */
using System;

namespace Raldatro.LocationService.Dtos.UserSort
{
    public class SaleProductDto
    {
        public Guid login_id { set; get; }
        public Guid willSellToId { set; get; }
        public Guid school_id { set; get; }
        public string userNames { set; get; }
        public string macid { set; get; }
        public string out_time { set; get; }
        public string phone_num { set; get; }
        public string remark { set; get; }
    }
}
