/*
 * GetNetworkListDto is the fetched shape of a network point, with an int id and add time;
 * SaveNetwork drops both and adds mapType and custid.
 */
using System;

namespace Raldatro.LocationService.Dtos.NetworkListDtos
{
    public class GetNetworkListDto
    {
        public int id { get; set; }
        public double lat { get; set; }
        public double lng { get; set; }
        public DateTime? addTime { get; set; }
        public string networkName { get; set; }
        /// <summary>
        /// Nullable, so type and radius can be absent.
        /// </summary>
        public int? networkType { get; set; }
        public int? radius { get; set; }
    }

    public class SaveNetwork
    {
        public string mapType { get; set; }
        public int custid { get; set; }
        public double lat { get; set; }
        public double lng { get; set; }
        public string networkName { get; set; }
        public int? networkType { get; set; }
        public int? radius { get; set; }
    }
}
