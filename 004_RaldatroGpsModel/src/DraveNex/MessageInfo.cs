/*
 * Stores a message and converts it to and from one comma-separated line: ToFormatString writes
 * eight fields in a fixed order and ToObject reads them back by position, so the two methods must
 * change together.
 */
using System;

namespace Raldatro.GpsModel.DraveNex {
    /// <summary>
    /// 认证车信息类
    /// </summary>
    public class MessageInfo {

        public MessageInfo() {
            // Each new message gets a fresh random Guid; ToObject overwrites it with the parsed
            // Id.
            this.Id = Guid.NewGuid();
        }
        /// <summary>
        /// 消息ID
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 接收者
        /// </summary>
        public Guid Receiver { get; set; }
        /// <summary>
        /// 发送者
        /// </summary> 
        public Guid? Sender { get; set; }
        /// <summary>
        /// 发送者联系电话
        /// </summary>
        public string SerderLinkTel { get; set; }
        /// <summary>
        /// 信息内容
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// 信息类型
        /// </summary>
        public MessageType MessageType { get; set; }

        /// <summary>
        /// 添加时间
        /// </summary>
        public long AddTime { get; set; }

        /// <summary>
        /// 车牌号
        /// </summary>
        public string PlateNumber { get; set; }

        /// <summary>
        /// 转换格式为字符串
        /// </summary>
        /// <returns></returns>
        public string ToFormatString() {
            // Commas in Content are written as '$' so they do not split the line; null or empty
            // content becomes an empty field.
            string fomat_content = !String.IsNullOrEmpty(this.Content) ? this.Content.Replace(",", "$") : "";
            // Guids use the 'n' format, 32 hex digits with no hyphens; a null or Guid.Empty Sender
            // writes an empty field, and MessageType writes as its number.
            return String.Format("{0:n},{1:n},{2},{3},{4},{5},{6},{7}", Id.ToString("n"),
                Receiver.ToString("n"), Sender.HasValue ? (
                Sender.Value == Guid.Empty ? "" : Sender.Value.ToString("n")
                ) : ""
                , SerderLinkTel, fomat_content, (int)MessageType, AddTime, PlateNumber);
        }

        /// <summary>
        /// 从格式化数据转换为对象
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static MessageInfo ToObject(string data) {
            // Fields are read back by position in write order; a line with fewer than seven fields
            // throws IndexOutOfRangeException.
            string[] t = data.Split(',');
            int i = 0;
            MessageInfo result = new MessageInfo();
            result.Id = Guid.Parse(t[i++]);
            result.Receiver = new Guid(t[i++]);
            string sender = t[i++];
            // An empty sender field reads back as Guid.Empty rather than null.
            result.Sender = new Guid?(String.IsNullOrEmpty(sender) ? Guid.Empty : new Guid(sender));
            result.SerderLinkTel = t[i++];
            string fomat_content = t[i++];//从格式化结果里获取数据,在转换格式
            result.Content = !String.IsNullOrEmpty(fomat_content) ? fomat_content.Replace("$", ",") : "";
            result.MessageType = (MessageType)int.Parse(t[i++]);
            result.AddTime = long.Parse(t[i++]);
            // PlateNumber is optional, so a seven-field line leaves it null.
            if (t.Length > i) result.PlateNumber = t[i++];
            return result;
        }
    }

}
