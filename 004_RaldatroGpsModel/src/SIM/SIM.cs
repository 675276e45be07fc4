using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel.SIM
{
    /// <summary>
    /// 短信发送记录
    /// </summary>
    public class Message
    {
        /// <summary>
        /// Id is left as Guid.Empty here, so the store or the caller must assign the real key.
        /// SendTime defaults to the moment of creation in UTC.
        /// </summary>
        public Message()
        {
            Id = default(Guid);
            SendTime = System.DateTime.UtcNow;
        }

        /// <summary>
        /// Guid.Empty until it is assigned.
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// SIM卡号
        /// </summary>
        public string ICCID { get; set; }
        /// <summary>
        /// 发送短信内容
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// 发送状态
        /// </summary>
        public bool SendStatus { get; set; }
        /// <summary>
        /// 发送时间
        /// </summary>
        public DateTime SendTime { get; set; }
    }

    /// <summary>
    /// SIM卡信息
    /// </summary>
    public class SIMInfo
    {
        /// <summary>
        /// Id stays Guid.Empty until assigned. ExtData is never created here, so it is null on a
        /// new instance.
        /// </summary>
        public SIMInfo()
        {
            Id = default(Guid);
        }

        /// <summary>
        /// Guid.Empty until it is assigned.
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// SIM卡号
        /// </summary>
        public string ICCID { get; set; }
        /// <summary>
        /// 物联网卡电话
        /// </summary>
        public string SimCard { get; set; }
        /// <summary>
        /// 供应商ID
        /// </summary>
        public Guid SupplierId { get; set; }

        /// <summary>
        /// 类型ID
        /// </summary>
        public Guid SortId { get; set; }

        /// <summary>
        /// 套餐类型
        /// </summary>
        public string PackageType { get; set; }

        /// <summary>
        /// 套餐周期（1|3|6|12）--套餐包年
        /// </summary>
        public int InitialPeriod { get; set; }

        /// <summary>
        /// 套餐初始额度
        /// </summary>
        public decimal? InitalFace { get; set; }

        /// <summary>
        /// 当前剩余额度
        /// </summary>
        public decimal? Balance { get; set; }

        /// <summary>
        /// 当前剩余流量
        /// </summary>
        public double? SurplusFlow { get; set; }

        /// <summary>
        /// 物联网卡到期时间
        /// </summary>
        public DateTime? ExpirationDate { get; set; }
        /// <summary>
        /// 停机状态
        /// </summary>
        public bool? IsShutdown { get; set; }

        /// <summary>
        /// 停机时间
        /// </summary>
        public DateTime? ShutdownDate { get; set; }

        /// <summary>
        /// 限制时间(用服务商和用户通信)
        /// </summary>
        public DateTime? TurnOnTime { get; set; }

        /// <summary>
        /// 强制停机日期
        /// </summary>
        public DateTime LastActivationDate { get; set; }
        /// <summary>
        /// 开通日期
        /// </summary>
        public DateTime ActivaTionCardDate { get; set; }

        /// <summary>
        /// 通信状态
        /// </summary>
        public bool Message { get; set; }

        /// <summary>
        /// SIM卡类型
        /// </summary>
        public SimType SimType { get; set; }

        /// <summary>
        /// 额外数据信息
        /// </summary>
        public Dictionary<string, string> ExtData { get; set; }

        /// <summary>
        /// Differs from PackageType only in case. Both are separate properties, so a
        /// case-insensitive serializer may fail to tell them apart.
        /// </summary>
        public string packageType { get; set; }

        /// <summary>
        /// Kept alongside the typed fields above, with no conversion between them.
        /// </summary>
        public int serviceState { get; set; }

        public double used { get; set; }

        public DateTime updateTime { get; set; }
    }

    /// <summary>
    /// 简即数据分析平台
    /// </summary>
    public class Supplier
    {
        /// <summary>
        /// Id stays Guid.Empty until assigned, and ExtData stays null.
        /// </summary>
        public Supplier()
        {
            Id = default(Guid);
        }

        /// <summary>
        /// Guid.Empty until it is assigned.
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 数据分析平台名
        /// </summary>
        public string SuppplierName { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        public string Account { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// 服务器地址
        /// </summary>
        public string Server { get; set; }
        /// <summary>
        /// 短信下发
        /// </summary>
        public bool SendMessage { get; set; }
        /// <summary>
        /// 获取SIM卡信息
        /// </summary>
        public bool SelectStatus { get; set; }

        /// <summary>
        /// 短信上传
        /// </summary>
        public bool ReceiveMessage { get; set; }
        /// <summary>
        /// 停机（暂停接口）
        /// </summary>
        public bool Shutdown { get; set; }

        /// <summary>
        /// 激活接口
        /// </summary>
        public bool Activation { get; set; }

        /// <summary>
        /// 网关IP地址
        /// </summary>
        public string GatewayIP { get; set; }

        /// <summary>
        /// 网关端口号
        /// </summary>
        public int GatewayPort { get; set; }

        /// <summary>
        /// 网关账号
        /// </summary>
        public string GatewayAccount { get; set; }

        /// <summary>
        /// 获取WEB Key 的KEY
        /// </summary>
        public string GatewayKey { get; set; }

        /// <summary>
        /// 获取WEB Key 的校验码
        /// </summary>
        public string GatewayCode { get; set; }

        /// <summary>
        /// 网关的序列号
        /// </summary>
        public string GatewayNumber { get; set; }

        /// <summary>
        /// 平台类型
        /// </summary>
        public SupplierType SupplierType { get; set; }

        /// <summary>
        /// 时间延迟
        /// </summary>
        public int DelayId { get; set; }

        /// <summary>
        /// 额外数据信息
        /// </summary>
        public Dictionary<string, string> ExtData { get; set; }
    }


}
