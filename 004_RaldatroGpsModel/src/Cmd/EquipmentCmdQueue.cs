using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel.Cmd
{
    /// <summary>
    /// 设备的命令队列
    /// </summary>
    public class EquipmentCmdQueue
    {
        /// <summary>
        /// All four queues are created up front, so items can be added without null checks.
        /// Commands are sorted into separate lists by how they have to be delivered.
        /// </summary>
        public EquipmentCmdQueue() {
            // No holds commands that the service answers itself, and Link holds commands that are
            // only sent while the device is online.
            this.No = new List<CmdInfo>();
            this.Link = new List<CmdInfo>();
            // Key holds KeyCmdInfo items so their reply (Rpd) can be kept with the command.
            this.Key = new List<KeyCmdInfo>();
            this.Files = new List<FileOrTextCmdInfo>();
        }

        /// <summary>
        /// 机器码ID 也就是定位器的ID 
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 自发自收的命令
        /// </summary>
        public List<CmdInfo> No { get; set; }
        /// <summary>
        /// 在线才能操作的命令
        /// </summary>
        public List<CmdInfo> Link { get; set; }
        /// <summary>
        /// 关闭设备无法断电的命令
        /// </summary>
        public List<KeyCmdInfo> Key { get; set; }
        /// <summary>
        /// 发送文件的命令
        /// </summary>
        public List<FileOrTextCmdInfo> Files { get; set; }
    }

    /// <summary>
    /// 命令信息
    /// </summary>
    public class CmdInfo
    {
        /// <summary>
        /// Cache starts at 0. Id is not made here and stays Guid.Empty unless the caller sets it.
        /// </summary>
        public CmdInfo() {
            this.Cache = 0;
        }
        /// <summary>
        /// Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 命令类型
        /// </summary>
        public String C_T { get; set; }
        /// <summary>
        /// 命令数据
        /// </summary>
        public byte[] Cmd { get; set; }
        /// <summary>
        /// 发送的时间
        /// </summary>
        public int Cache { get; set; }
        /// <summary>
        /// 缓存的时间
        /// </summary>
        public DateTime Time { get; set; }
    }

    /// <summary>
    /// 关闭设备无法断电的命令
    /// </summary>
    public class KeyCmdInfo : CmdInfo
    {
        /// <summary>
        /// 返回数据
        /// </summary>
        public String Rpd { get; set; }
    }

    /// <summary>
    /// 下发文件命令
    /// </summary>
    public class FileOrTextCmdInfo
    {
        /// <summary>
        /// Unlike CmdInfo, each file or text command gets its own Id and a UTC Time at
        /// construction.
        /// </summary>
        public FileOrTextCmdInfo()
        {
            this.Id = Guid.NewGuid();
            this.Time = DateTime.UtcNow;
        }
        /// <summary>
        /// Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 命令数据
        /// </summary>
        public SendCmdType CmdType { get; set; }
        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// 发送的时间
        /// </summary>
        public DateTime Time { get; set; }
    }
}
