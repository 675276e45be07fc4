using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel
{
    /// <summary>
    /// 第三方推送数据对象
    /// </summary>
    public class PushServiceList
    {
        /// <summary>
        /// Starts with an empty dictionary so extension fields can be written without a null check.
        /// </summary>
        public PushServiceList()
        {
            ExtData = new Dictionary<string, string>();
        }

        /// <summary>
        /// 唯一标识
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 第三方设备编号
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        /// 协议类型
        /// </summary>
        public string ProtocolType { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 上报账号
        /// </summary>
        public uint Account { get; set; }

        /// <summary>
        /// 上报密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 帐号类型  0不加密    1使用终端的VIN
        /// </summary>
        public int AccountType { get; set; }

        /// <summary>
        /// 服务器Ip地址      默认本地ip
        /// </summary>
        public string IpAddress { get; set; }

        /// <summary>
        /// 服务器端口号     0495(26021)     44211(12001)
        /// </summary>
        public ushort Port { get; set; }

        /// <summary>
        /// 第三方服务器Ip地址
        /// </summary>
        public string ServiceIp { get; set; }

        /// <summary>
        /// 第三方服务器端口号
        /// </summary>
        public ushort ServicePort { get; set; }

        /// <summary>
        /// 平台编号
        /// </summary>
        public string PlatformCode { get; set; }

        /// <summary>
        /// 平台地市编码
        /// </summary>
        public string PlatformNumber { get; set; }

        /// <summary>
        /// 地市编号
        /// </summary>
        public int Area { get; set; }

        /// <summary>
        /// 某地市编号
        /// </summary>
        public string AreaItem { get; set; }

        /// <summary>
        /// 推送数据格式
        /// </summary>
        public int PushFormat { get; set; }

        /// <summary>
        /// 数据统计
        /// </summary>
        public ulong M1 { set; get; }

        /// <summary>
        /// 数据统计
        /// </summary>
        public ulong IA1 { set; get; }

        /// <summary>
        /// 数据统计
        /// </summary>
        public ulong IC1 { set; get; }

        /// <summary>
        /// Carries no description. It is the only time field on this type.
        /// </summary>
        public DateTime UpTime { get; set; }

        /// <summary>
        /// 扩展字段
        /// </summary>
        public Dictionary<string, string> ExtData { get; set; }
    }
}
