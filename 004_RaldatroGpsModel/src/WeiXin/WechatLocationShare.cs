using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel.WeiXin
{
    /// <summary>
    /// 位置共享记录
    /// </summary>
    public class WechatLocationShare
    {
        /// <summary>
        /// 位置共享记录
        /// </summary>
        public WechatLocationShare()
        {
            // Each share gets a new Id and a UTC AddTime. Macids starts empty so vehicles can be
            // appended without a null check.
            Id=Guid.NewGuid();
            AddTime=DateTime.UtcNow;
            Macids=new List<string>();
        }
        /// <summary>
        /// ｉｄ
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 客户Id
        /// </summary>
        public Guid CustId { get; set; }
        /// <summary>
        /// 门店编号
        /// </summary>
        public string HouseNumber { get; set; }
        /// <summary>
        /// 设备Id
        /// </summary>
        public string Macid { get; set; }

        /// <summary>
        /// 车辆信息
        /// </summary>
        public List<string> Macids { get; set; }

        /// <summary>
        /// 分享时长
        /// </summary>
        public int Duration { get; set; }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime AddTime { get; set; }
    }
}
