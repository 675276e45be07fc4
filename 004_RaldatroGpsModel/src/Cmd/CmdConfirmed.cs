using System;

namespace Raldatro.GpsModel.Cmd
{
    /// <summary>
    /// 命令确认响应
    /// </summary>
    public class CmdConfirmed
    {
        /// <summary>
        /// SendTime has a private setter, so it is always the UTC time this object was created.
        /// </summary>
        public CmdConfirmed() {
            SendTime = DateTime.UtcNow;
        }
        /// <summary>
        /// 汽车唯一编码
        /// </summary>
        public string Macid { get; set; }

        /// <summary>
        /// ConnectId identifies the device connection that the reply came in on.
        /// </summary>
        public long ConnectId { get; set; }
        /// <summary>
        /// 指令ID
        /// </summary>
        public int CmdId { get; set; }

        /// <summary>
        /// 命令确认响应数据
        /// </summary>
        public string Reply { get; set; }

        /// <summary>
        /// 发送时间
        /// </summary>
        public DateTime SendTime { get; private set; }
    }
}
