/*
 * Generic response shape: success, err, info and message strings plus an untyped data object.
 */
namespace Raldatro.LocationService.Dtos.UserInfo
{
    public class SetUserStatusDto
    {
        public string success { get; set; }
        public string err { set; get; }
        public string info { get; set; }
        public object data { get; set; }
        public string message { set; get; }
    }
}
