/*
 * A flat row for exporting expired-device records to a spreadsheet; it repeats the fields of
 * GetSubUserStatusListDataToExcelDto and adds contact and contactPhone.
 */
namespace Raldatro.LocationService.Dtos.UserInfo
{
    public class GetExpiredListToExcelDto
    {
        public int id { get; set; }
        public string carNo { get; set; }
        public System.Guid custId { get; set; }
        public string custMobile { get; set; }
        public string custName { get; set; }
        public string imei { get; set; }
        public string platformExpire { get; set; }
        public string productType { get; set; }
        public string status { get; set; }
        public string userExpire { get; set; }
        public System.Guid userId { get; set; }
        public string userName { get; set; }
        /// <summary>
        /// heart_time is a long here, while the matching field in
        /// GetSubUserStatusListDataToExcelDto is a string, so rows cannot be copied field for field
        /// without converting it.
        /// </summary>
        public long heart_time { set; get; }
        public string sim { set; get; }
        /// <summary>
        /// 联系人
        /// </summary>
        public string contact { set; get; }
        /// <summary>
        /// 联系人电话
        /// </summary>
        public string contactPhone { set; get; }

    }
}
