/*
 * Form data for editing a vehicle's policy record: owner, vehicle and policy details. The
 * constructor sets each of the fourteen string members to an empty string and both flags to 0, so
 * a newly built instance has no null member.
 */
namespace Raldatro.LocationService.Dtos.User4Sinfo
{
    public class VehiclePolicyEditDto
    {
        public VehiclePolicyEditDto()
        {
            Macid = "";
            PlateNumber = "";
            OwnerName = "";
            OwnerTel = "";
            IDNumber = "";
            OwnerAddress = "";
            Brand = "";
            VINNumber = "";
            // IsExist and IsEdit are ints, not bools; these zeros only restate the int default.
            IsExist = 0;
            IsEdit = 0;
            PolicyType = "";
            PolicyPrice = "";
            PolicyNo = "";
            ExpiryTime = "";
            BatteryNum = "";
            MotorNum = "";
        }
        public string OwnerName { get; set; }
        public string Macid { get; set; }
        public string PlateNumber { get; set; }
        public string OwnerTel { get; set; }
        public string IDNumber { get; set; }
        public string OwnerAddress { get; set; }
        public string Brand { get; set; }
        public string VINNumber { get; set; }
        public int IsExist { get; set; }
        public int IsEdit { get; set; }
        public string PolicyType { get; set; }
        /// <summary>
        /// PolicyPrice and ExpiryTime are strings, so any price or date check is left to the
        /// caller.
        /// </summary>
        public string PolicyPrice { get; set; }
        public string PolicyNo { get; set; }
        public string ExpiryTime { get; set; }
        public string BatteryNum { get; set; }
        public string MotorNum { get; set; }
    }
}
