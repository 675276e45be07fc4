/*
 * A delay result whose constructor starts ExecutionTime, OrderId, From and To as empty strings,
 * while Describe stays null and ErrorCode stays 0.
 */
namespace Raldatro.LocationService.Dtos.UserInfo
{
    public class SetVehicleDelayHYDto
    {
        public SetVehicleDelayHYDto()
        {
            ExecutionTime = "";
            OrderId = "";
            From = "";
            To = "";
        }
        public int ErrorCode { get; set; }
        public string ExecutionTime { get; set; }
        public string OrderId { get; set; }
        public string From { get; set; }
        public string To { get; set; }
        public string Describe { get; set; }

    }
}
