/*
 * Reports whether unbinding a macid from a fence Guid succeeded.
 */
using System;

namespace Raldatro.LocationService.Dtos.UserInfo
{
    public class UnbundlingDto
    {
       public bool success { set; get; }
        public Guid fenceID { set; get; }
        public string macid { set; get; }

    }
}
