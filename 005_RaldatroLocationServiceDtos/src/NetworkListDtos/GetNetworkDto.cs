namespace Raldatro.LocationService.Dtos.NetworkListDtos
{
    /// <summary>
    /// Query for one page of map points: the owners' ids (comma separated), the map type, the page size and the page number.
    /// </summary>
    public class GetNetworkDto
    {
        public string custid { get; set; }
        public string mapType { get; set; }
        public int ppage { get; set; }
        public int currentPage { get; set; }
    }
}
