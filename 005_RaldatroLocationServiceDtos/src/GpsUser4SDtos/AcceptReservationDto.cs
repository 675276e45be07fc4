namespace Raldatro.LocationService.Dtos.GpsUser4SDtos
{
    /// <summary>
    /// id, macidAry and linktelAry are parallel arrays; each reservation id lines up with the
    /// device and phone number at the same index.
    /// </summary>
    public class AcceptReservationDto
    {
        /// <summary>
        /// 表示序列，以逗号分割
        /// </summary>
       public string[] id { get; set; }
        
        /// <summary>
        /// 文本
        /// </summary>
       public string context { get; set; }

        /// <summary>
        /// 设备Id
        /// </summary>
       public string[] macidAry { get; set; }

        /// <summary>
        /// 电话号码，以逗号分隔
        /// </summary>
       public string[] linktelAry { get; set; }

        /// <summary>
        /// 车主id
        /// </summary>
       public string custId { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
       public string title { get; set; }

       /// <summary>
       /// Name of the script callback the reply is wrapped in; leave it null for a plain response.
       /// </summary>
       public string callback { get; set; }
    }
}
