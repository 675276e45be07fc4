using System;
namespace Raldatro.GpsModel
{
    /// <summary>
    /// 4s网上预约处理记录
    /// <value>Id</value>
    /// <value>UserId</value>
    /// <value>Macid</value>
    /// <value>Name</value>
    /// <value>Phone</value>
    /// <value>PlateNumber</value>
    /// <value>Notes</value>
    /// <value>Isdisposed</value>
    /// <value>CreateTime</value>
    /// </summary>
    public class NotesOnlineProcessLogging
    {
        /// <summary>
        /// 流水Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// UserId
        /// </summary>
        public Guid UserId { get; set; }
        /// <summary>
        /// 设备id
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 手机号
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// 车牌号
        /// </summary>
        public string PlateNumber { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Notes { get; set; }
        /// <summary>
        /// 处理状态
        /// </summary>
        public User4s.disposedStatus Isdisposed { get; set; }
        /// <summary>
        /// 提交时间
        /// </summary>
        public long CreateTime { get; set; }
        /// <summary>
        /// 记录生成时间
        /// </summary>
        public long RecordDate { get; set; }
    }
}
