/*
 * Describes a logged-in object: Guids for id and SortID plus username, fullName, sim, macid, tel
 * and platenumber strings, with no logic.
 */
using System;

namespace Raldatro.LocationService.Dtos.UserInfo
{
    public class GetCurrentLoginObjDto
    {
        public Guid SortID { set; get; }
        public Guid id { get; set; }

        public string username { get; set; }

        public string fullName { get; set; }

        public string sim { get; set; }

        public string macid { get; set; }

        public string tel { get; set; }

        public string platenumber { get; set; }
    }
}
