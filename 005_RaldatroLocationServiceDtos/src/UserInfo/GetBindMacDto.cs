/*
 * Pairs a fence Guid with a bound Macid and its platenumber, keyed by an int id.
 */
using Raldatro.GpsModel.Route;
using System;

namespace Raldatro.LocationService.Dtos.UserInfo
{
    public class GetBindMacDto
    {
        public int id { set; get; }
        public Guid fenceID { set; get; }

        public string macid { set; get; }

        public string platenumber { set; get; }
    }
}
