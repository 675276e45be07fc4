/*
 * One vehicle row in a user's list. Every value is kept as a string, including lon, lat, speed,
 * updtime and the defence fields, so a reader must parse numbers and times before doing arithmetic
 * or comparisons with them.
 */
namespace Raldatro.LocationService.Dtos.AppBlue
{

    public class getUserVehicleListDtos
    {
        /// <summary>
        /// 设备名
        /// </summary>
        public string platenumber
        {
            get;
            set;
        }


        public string macid { get; set; }


        public string SortID { get; set; }


        public string id { get; set; }


        public string linktel { get; set; }


        public string lon { get; set; }


        public string lat { get; set; }


        public string updtime { get; set; }


        public string defencestatus { get; set; }


        public string defenceRad { get; set; }


        public string username { get; set; }


        public string speed { get; set; }

        public string offline { get; set; }


        public string OFF_LINE_TIME { get; set; }
        public string carStatus { get; set; }

    }
}
