/*
 * Holds one export row: an int id and string fields for device ids, name, deepth and several
 * times, all times kept as text rather than DateTime.
 */
namespace Raldatro.LocationService.Dtos.UserSort
{
    public class ProductToAllExcellDto
    {

        public int id { get; set; }

        public string macid { get; set; }

        public string imei { get; set; }

        public string macname { get; set; }

        public string deepth { get; set; }

        public string paymentTime { get; set; }

        public string chargeTime { get; set; }

        public string addtime { get; set; }

        public string lTimes { get; set; }

        public string time { get; set; }
    }
}
