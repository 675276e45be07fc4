/*
 * Links a fence Guid to a Macid and fence name; deType stays null when unset.
 */
using Raldatro.GpsModel.Route;
using System;

namespace Raldatro.LocationService.Dtos.UserInfo
{
    public class GetBindFenceDto
    {
        public Guid fenceID { set; get; }
        public string macid { set; get; }
        public string fenceName { set; get; }
        public int? deType { set; get; }
    }
}
