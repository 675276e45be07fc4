using Raldatro.Framework.ToolKit.Event;
using System;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.Events.Datas.QRCodes
{
    /// <summary>
    /// 添加二维码事件
    /// </summary>
    public class AddQrCodeEvent : EventData
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public AddQrCodeEvent()
        {
            // Datas always starts as an empty dictionary. The keys are numeric QR code ids, so
            // each code appears at most once, and the item repeats that id.
            Datas = new Dictionary<long, AddQrCodeItem>();
        }
        /// <summary>
        /// 分类Id
        /// </summary>
        public Guid SortId { get; set; }
        /// <summary>
        /// 添加的二维码数据，key为QrCodeId，值为AddQrCodeItem对象
        /// </summary>
        public Dictionary<long, AddQrCodeItem> Datas { get; set; }
    }
    /// <summary>
    /// 添加二维码项
    /// </summary>
    public class AddQrCodeItem
    {
        /// <summary>
        /// 二维码名字
        /// </summary>
        public string QrCodeName { get; set; }
        /// <summary>
        /// 二维编号
        /// </summary>
        public long QrCodeId { get; set; }
    }
}
