using Raldatro.Framework.ToolKit.Event;
using System;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.Events.Datas.QRCodes
{
    /// <summary>
    /// 移动二维码事件
    /// </summary>
    public class MoveQrCodeEvent : EventData
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public MoveQrCodeEvent()
        {
            // The keys are numeric QR code ids. Every code moves to the single TargetId, while
            // each item records the group it came from.
            Datas = new Dictionary<long, MoveQrCodeItem>();
        }
        /// <summary>
        /// 移至Id
        /// </summary>
        public Guid TargetId { get; set; }
        /// <summary>
        /// 移到的二维码信息，key为QrCodeId，value为MoveQrCodeItem对象
        /// </summary>
        public Dictionary<long, MoveQrCodeItem> Datas { get; set; }
    }
    /// <summary>
    /// 移动二维码信息项
    /// </summary>
    public class MoveQrCodeItem
    {
        /// <summary>
        /// 移动二维码的原Id
        /// </summary>
        public Guid SourceId { get; set; }
        /// <summary>
        /// 二维编号
        /// </summary>
        public long QrCodeId { get; set; }
    }
}
