using System;

namespace Raldatro.GpsModel.DraveNex
{
    /// <summary>
    /// 一物一码数据结构
    /// </summary>
    public class QRCodeInfo
    {
        /// <summary>
        /// Each instance gets a new Id. ActiveTime and AddTime are longs, not DateTimes, and they
        /// start at 0.
        /// </summary>
        public QRCodeInfo() {
            this.Id = Guid.NewGuid();
        }

        /// <summary>
        /// ID
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 用户Id
        /// </summary>
        public Guid UserId { get; set; }

        /// <summary>
        /// 旧的父级ID
        /// </summary>
        public Guid? OldParentId { get; set; }
        /// <summary>
        /// 车牌号
        /// </summary>
        public string PlateNumber { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        public string LinkTel { get; set; }
        /// <summary>
        /// 二维码
        /// </summary>
        public string QRCode { get; set; }
        /// <summary>
        /// 二维码ID
        /// </summary>
        public long QRCodeId { get; set; }
        /// <summary>
        /// 二维码型号
        /// </summary>
        public string QRCodeModel { get; set; }

        /// <summary>
        /// 电话是否被验证过
        /// </summary>
        public bool IsVerifyPhone { get; set; }

        /// <summary>
        /// 信息是否被一直关闭
        /// <para>true:是  false:否</para>
        /// </summary>
        public bool IsMessage { get; set; }

        /// <summary>
        /// 激活时间
        /// </summary>
        public long ActiveTime { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        public long AddTime { get; set; }

    }


    /// <summary>
    /// 二维码模板
    /// <para>用于指定二维码的涨价方式</para>
    /// </summary>
    public class QRCodeModels
    {
        /// <summary>
        /// 二维码ID
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 把这墙价后的金额退回给用户
        /// </summary>
        public int GiftAmount { get; set; }
        /// <summary>
        /// 涨价的门槛
        /// <para>每打赏达到这个数量进行涨价</para>
        /// </summary>
        public int Threshold { get; set; }

        /// <summary>
        /// 涨价的金额
        /// </summary>
        public int IncrementMoney { get; set; }

        /// <summary>
        /// 是否增量涨价
        /// </summary>
        public bool IsIncrement { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Describe { get; set; }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime AddTime { get; set; }
    }
}
