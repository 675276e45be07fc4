/*
 * Input for saving a fence: a point as lat and lon doubles, a further double named other, an int
 * user_id, a map type and a language.
 */
using Raldatro.FastTransaction.Data;

namespace Raldatro.LocationService.Dtos.UserInfo
{
    public class SaveFenceInfoDto
    {
        public double lat { get; set; }
        public double lon { get; set; }
        public double other { get; set; }
        public int user_id { get; set; }
        public string mapType { get; set; }
        public string language { get; set; }
    }
}
