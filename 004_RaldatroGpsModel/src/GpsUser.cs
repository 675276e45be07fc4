using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel
{
    /// <summary>
    /// GPS_Users: 团体账户数据模型
    /// </summary>
    public class GpsUser
    {
        /// <summary>
        /// factory_date defaults to today's date at midnight in server local time, not UTC. The
        /// other DateTime fields keep their default values until they are set.
        /// </summary>
        public GpsUser()
        {
            // DateTime.Now.Date drops the time of day. For example, 15:30 on a given day becomes
            // 00:00 on that day, in local time.
            factory_date = DateTime.Now.Date;
            // Starts with an empty dictionary so the extension helpers work on a new user.
            ExtData = new Dictionary<string, string>();
        }

        /// <summary>
        /// ID		
        /// </summary>		
        public Guid Id { get; set; }

        /// <summary>
        /// 用户名		
        /// </summary>		
        public string platenumber { get; set; }

        /// <summary>
        /// 车主/姓名		
        /// </summary>		
        public string fullName { get; set; }

        /// <summary>
        /// 密码		
        /// </summary>		
        public string pass { get; set; }

        /// <summary>
        /// 设备编号		
        /// </summary>		
        public string macid { get; set; }

        /// <summary>
        /// 所属SortID		
        /// </summary>		
        public Guid SortID { get; set; }

        /// <summary>
        /// 原先所属用户ID		
        /// </summary>		
        public Guid? oldParentID { get; set; }

        /// <summary>
        /// 购入时间		
        /// </summary>		
        public DateTime factory_date { get; set; }

        /// <summary>
        /// 装机类型;1、首次装机;2、返修装机;3、出险装机;4、其他		
        /// </summary>		
        public int? sale_type { get; set; }

        /// <summary>
        /// 第一用户名		
        /// </summary>		
        public string linkname { get; set; }

        /// <summary>
        /// 第一联系电话		
        /// </summary>		
        public string linktel { get; set; }

        /// <summary>
        /// 第二联系人姓名(上午返修)		
        /// </summary>		
        public string linknameTow { get; set; }

        /// <summary>
        /// 第二联系电话		
        /// </summary>		
        public string linktelTow { get; set; }

        /// <summary>
        /// 联系地址		
        /// </summary>		
        public string linkaddr { get; set; }

        /// <summary>
        /// 订购卡号		
        /// </summary>		
        public string sim { get; set; }

        /// <summary>
        /// 图标		
        /// </summary>		
        public string objico { get; set; }

        /// <summary>
        /// 监控组		
        /// </summary>		
        public Guid? groupId { get; set; }

        /// <summary>
        /// 备注		
        /// </summary>		
        public string remark { get; set; }

        /// <summary>
        /// 设备备注（空物234）		
        /// </summary>		
        public string deviceRemark { get; set; }

        /// <summary>
        /// 月租费		
        /// </summary>		
        public double? monthly { get; set; }

        /// <summary>
        /// 最后登陆时间		
        /// </summary>		
        public DateTime? lasttime { get; set; }

        /// <summary>
        /// 最后登陆IP		
        /// </summary>		
        public string lastip { get; set; }

        /// <summary>
        /// 申请时间		
        /// </summary>		
        public DateTime AddTime { get; set; }

        /// <summary>
        /// SIM最后过期时间：为控制用户在线时长限制		
        /// </summary>		
        public DateTime out_time { get; set; }

        /// <summary>
        /// 账户最后过期时间：为控制用户在线时长限制		
        /// </summary>		
        public DateTime blockdate { get; set; }

        /// <summary>
        /// 第一次绑定设备的时间		
        /// </summary>		
        public DateTime? firstDate { get; set; }

        /// <summary>
        /// VIN码		
        /// </summary>		
        public string VINNumber { get; set; }

        /// <summary>
        /// 扩展字段
        /// </summary>
        public Dictionary<string, string> ExtData { get; set; }
        /// <summary>
        /// 获取扩展数据
        /// </summary>
        /// <param name="key">键</param>
        /// <returns>扩展数据</returns>
        public string GetExtDataInfo(string key)
        {
            string val = "";

            // Requires ExtData to be non-null. A missing key leaves val as null.
            ExtData.TryGetValue(key, out val);

            // Always returns a non-null, trimmed string. An absent or empty value gives "".
            return string.IsNullOrEmpty(val) ? "" : val.Trim();
        }

        /// <summary>
        /// 设置扩展数据
        /// </summary>
        /// <param name="key">键</param>
        /// <param name="value">值</param>
        public void SetExtDataInfo(string key, string value)
        {
            // Rebuilds ExtData if it was nulled, for example by deserialization, so writes always
            // succeed.
            if (ExtData == null)
            {	//新建扩展字段
                ExtData = new Dictionary<string, string>();
            }

            // Inserts the key or overwrites its value. A duplicate key does not throw.
            ExtData[key] = value;
        }

        /// <summary>
        /// 删除扩展数据
        /// </summary>
        /// <param name="key">键</param>
        public void DeleteExtDataInfo(string key)
        {
            // A missing key is ignored. ExtData must not be null here.
            if (ExtData.ContainsKey(key))
            {   //包含扩展数据,就移除
                ExtData.Remove(key);
            }
        }
    }
}
