/*
 * Returns a placed order's OrderId and a QRCodeUrl string.
 */
namespace Raldatro.LocationService.Dtos.UserSort
{
    public class PlaceOrderNotMdsDto
    {
        public string OrderId { get; set; }
        public string QRCodeUrl { get; set; }
    }
}
