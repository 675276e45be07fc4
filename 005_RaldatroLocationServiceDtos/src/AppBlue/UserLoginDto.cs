
/*
 * Describes a login reply as a tree: UserLoginDto wraps one DataDto, which holds one UserDto, one
 * DeviceDto and a few strings. Every leaf is a string, including success and totalMacCount, so
 * callers parse or compare text themselves. Each constructor creates its nested objects up front,
 * so a new reply can be filled in without null checks.
 */
namespace Raldatro.LocationService.Dtos.AppBlue
{
    public class UserLoginDto
    {
        public UserLoginDto()
        {
            data = new DataDto();
        }

        public string success { get; set; }
        public string info { get; set; }
        public string err { get; set; }
        /// <summary>
        /// Get-only, so this always returns the DataDto made in the constructor, and code fills
        /// that object in place instead of assigning a new one.
        /// </summary>
        public DataDto data { get; }
    }

    public class DataDto
    {
        public DataDto()
        {
            user = new UserDto();
            device = new DeviceDto();
        }
        /// <summary>
        /// Unlike data above, user and device have setters, so they can be replaced or set to null
        /// after construction.
        /// </summary>
        public UserDto user { get; set; }
        public DeviceDto device { get; set; }

        public string usertype { get; set; }

        /// <summary>
        /// 签到地址
        /// </summary>
        public string addrUrl { get; set; }
        /// <summary>
        /// 违章查询地址
        /// </summary>
        public string illegaUrl { get; set; }

        public string msg { get; set; }
    }


    public class UserDto
    {
        public string id { get; set; }
        public string ParentID { get; set; }
        public string deptname { get; set; }


        public string tel { get; set; }
        public string contact { get; set; }


        public string totalMacCount { get; set; }
        public string addr { get; set; }
        public string trade { get; set; }
        public string msn { get; set; }

        public string password { get; set; }
    }
    public class DeviceDto
    {
        public string id { get; set; }

        public string macid { get; set; }

        public string pass { get; set; }

        public string platenumber { get; set; }

        public string SortID { get; set; }

        public string linkname { get; set; }

        public string linktel { get; set; }

        public string sim { get; set; }

        /// <summary>
        /// 类型 车辆:car
        /// </summary>
        public string objico { get; set; }

        /// <summary>
        /// 到期日期
        /// </summary>
        public string blockdate { get; set; }

        public string offline { get; set; }
        public string fullName { get; set; }

        public string health { get; set; }

        public string habits { get; set; }

        public string gpsOnOff { get; set; }
    }
}
