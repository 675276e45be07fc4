
/*
 * Carries an id, a username and a password as three plain strings.
 */
namespace Raldatro.LocationService.Dtos.AppBlue
{
    public class saveUserDto
    {
        public string id { get; set; }

        public string username { get; set; }

        public string password { get; set; }
    }
}
