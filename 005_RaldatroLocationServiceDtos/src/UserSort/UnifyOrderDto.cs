/*
 * Carries an order request for a login_id: an int totalFee plus appName, attach, body, callbackUrl
 * and trade_type strings.
 */
using System;

namespace Raldatro.LocationService.Dtos.UserSort
{
    public class UnifyOrderDto
    {
        public Guid login_id { set; get; }
        public int totalFee { set; get; }
        public string appName { set; get; }
        public string attach { set; get; }
        public string body { set; get; }
        public string callbackUrl { set; get; }
        public string trade_type { get; set; }
    }
}
