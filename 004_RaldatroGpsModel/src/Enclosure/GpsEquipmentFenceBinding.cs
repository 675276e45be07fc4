/*
 * Holds one binding record's fences: sets of polygon and circle Guids, a single directly set
 * circle, and a timed defence setting. The constructor fills every member except Id, so a new
 * binding starts with empty sets and non-null Circle and Division.
 */
using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel.Enclosure {
    /// <summary>
    /// 设备与围栏绑定关系
    /// </summary>
    public class GpsEquipmentFenceBinding {
        public GpsEquipmentFenceBinding() {
            Circle = new Circular();
            // A HashSet keeps each fence Guid at most once, so adding a duplicate has no effect.
            Polygons = new HashSet<Guid>();
            Circles = new HashSet<Guid>();
            Division = new DivisionsBinding();
        }
        /// <summary>
        /// 系统Id
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 多边形集合
        /// </summary>
        public HashSet<Guid> Polygons { get; set; }
        /// <summary>
        /// 分时
        /// </summary>
        public DivisionsBinding Division { get; set; }
        /// <summary>
        /// 外部设置的圆
        /// </summary>
        public Circular Circle { get; set; }
        /// <summary>
        /// 绑定的圆
        /// </summary>
        public HashSet<Guid> Circles { get; set; }
    }

    /// <summary>
    /// A circle given by centre coordinates and Radius, with an on/off Status and a UTC creation
    /// time.
    /// </summary>
    public class Circular {
        public Circular() { AddTime = DateTime.UtcNow; }
        public double Lat { get; set; }
        public double Lng { get; set; }
        public double Radius { get; set; }
        public bool Status { get; set; }
        public DateTime AddTime { get; set; }
    }

    public class DivisionsBinding {
        public DivisionsBinding() { AddTime = DateTime.UtcNow; }
        public Guid Id { get; set; }
        public int Minute { get; set; }
        public DefenceStatusEnum Status { get; set; }
        public DateTime AddTime { get; set; }
    }
}
