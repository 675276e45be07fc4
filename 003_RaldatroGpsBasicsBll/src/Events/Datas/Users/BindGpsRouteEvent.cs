using Raldatro.Framework.ToolKit.Event;
using System;

namespace Raldatro.GpsBasicsBll.Events.Datas.Users
{
    /// <summary>
    /// 绑定设备轨迹线路
    /// </summary>
    public class BindGpsRouteLine : EventData
    {
        /// <summary>
        /// 设备Id
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 线路Id
        /// </summary>
        public Guid GpsRouteId { get; set; }
    }
    /// <summary>
    /// 取消绑定设备轨迹线路
    /// </summary>
    public class UnBindGpsRouteLine : EventData
    {
        /// <summary>
        /// 绑定表主键id
        /// </summary>
        public Guid BindId { get; set; }
        /// <summary>
        /// DTU设备Id
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 线路Id
        /// </summary>
        public Guid GpsRouteId { get; set; }
    }
    /// <summary>
    /// 删除线路
    /// </summary>
    public class DeleteGpsRouteLine: EventData
    {
        /// <summary>
        /// 线路Id
        /// </summary>
        public Guid GpsRouteId { get; set; }
    }
}
