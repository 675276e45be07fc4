/*
 * Holds one row of sub-user device status, mixing customer fields such as custId, custName and
 * custMobile with device fields such as imei, sim and carNo, plus several long-valued times and a
 * status.
 */
using System;

namespace Raldatro.LocationService.Dtos.UserInfo
{
    public class GetSubUserStatusListDataDto
    {
        /// <summary>
        /// The int id and the Guid userId are two distinct identifiers carried on the same row.
        /// </summary>
        public int id { get; set; }//设备号
        public string carNo { get; set; }//车牌
        public Guid custId { get; set; }//用户ID
        public string custMobile { get; set; }//用户电话
        public string custName { get; set; }//用户姓名
        public string imei { get; set; }//imei
        public long platformExpire { get; set; }//平台到期时间
        public string productType { get; set; }//产品类型
        public long status { get; set; }//设备状态 是否在线
        public long userExpire { get; set; }//产品到期时间
        public Guid userId { get; set; }//设备ID
        public string userName { get; set; }//设备名
        public long heart_time { get; set; }// 最后一次上线时间
        public string sim { get; set; }//卡号
        public string contact { set; get; }// 二级企业还是区域
        public string contactPhone { set; get; }

    }
}
