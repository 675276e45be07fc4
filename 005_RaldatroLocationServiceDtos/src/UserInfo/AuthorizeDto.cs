/*
 * Holds four string fields tying a Macid to an authorization Id, account and FullName.
 */
namespace Raldatro.LocationService.Dtos.UserInfo
{
    public class AuthorizeDto
    {
        public string Macid { get; set; }

        public string FullName { get; set; }

        public string AuthorizeId { get; set; }

        public string AuthorizeAccount { get; set; }
    }
}
