using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel.Route
{
    /// <summary>
    /// GPS路线表
    /// </summary>
    public class GpsRouteLine
    {
        /// <summary>
        /// Every new route gets its own Id and an empty point list, and starts as one-way
        /// (RouteType 0) with RouteCheck 0. ExtData is not created and stays null.
        /// </summary>
        public GpsRouteLine()
        {
            Data = new List<RoutePoint>();
            Id = Guid.NewGuid();
            // 0 here means a cooperating vehicle, per the RouteCheck values below.
            RouteCheck = 0;
            RouteType = 0;
        }
        /// <summary>
        /// 路线Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 用户Id
        /// </summary>
        public Guid UserId { get; set; }
        /// <summary>
        /// 路线名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 超速设定
        /// </summary>
        public int OverSpeed { get; set; }
        /// <summary>
        /// 报警类型，0：开启，1：关闭
        /// </summary>
        public int AlarmType { get; set; }
        /// <summary>
        /// 路线运行方向 0:单向 1:双向
        /// </summary>
        public int RouteType { get; set; }
        /// <summary>
        /// 里程上限
        /// </summary>
        public int Mil { get; set; }
        /// <summary>
        /// 在线状态  0:合作车 1:在线车
        /// </summary>
        public int RouteCheck { get; set; }
        /// <summary>
        /// 点集合
        /// </summary>
        public List<RoutePoint> Data { get; set; }

        /// <summary>
        /// 路线备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 起始半径
        /// </summary>
        public int StartRadiu { get; set; }

        /// <summary>
        /// 终点半径
        /// </summary>
        public int EndRadiu { get; set; }

        /// <summary>
        /// 额外数据信息
        /// </summary>
        public Dictionary<string, string> ExtData { get; set; }
    }

    /// <summary>
    /// GPS路线过滤报警记录
    /// </summary>
    public class GpsRouteRecord
    {
        /// <summary>
        /// Only Id is set here. UserIds and every point are left null until filled in.
        /// </summary>
        public GpsRouteRecord()
        {
            Id = Guid.NewGuid();
        }

        /// <summary>
        /// New for each record, so repeated alerts for the same device and route are stored
        /// separately.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 推送的目标用户
        /// </summary>
        public List<Guid> UserIds { get; set; }

        /// <summary>
        /// 路线名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 报警生成的时间
        /// </summary>
        public DateTime AlertTime { get; set; }
        /// <summary>
        /// MacId
        /// </summary>
        public string Macid { get; set; }

        /// <summary>
        /// 起点
        /// </summary>
        public RoutePoint StartPoint { get; set; }
        /// <summary>
        /// 终点
        /// </summary>
        public RoutePoint EndPoint { get; set; }

        /// <summary>
        /// 里程上限
        /// </summary>
        public int Mil { get; set; }

        /// <summary>
        /// 临时延时报警0:偏离  1:正常
        /// </summary>
        public int EventType { get; set; }

        /// <summary>
        /// 速度
        /// </summary>
        public double Speed { get; set; }

        /// <summary>
        /// 报警点
        /// </summary>
        public RoutePoint AlertPoint { get; set; }
    }

    /// <summary>
    /// 路线点
    /// </summary>
    public class RoutePoint
    {
        /// <summary>
        /// 纬度
        /// </summary>
        public double Lat { get; set; }

        /// <summary>
        /// 经度
        /// </summary>
        public double Lon { get; set; }
    }

    /// <summary>
    /// 车绑定路线
    /// </summary>
    public class GpsCarBindRouteLine
    {
        /// <summary>
        /// Each binding gets its own Id, so nothing here stops the same MacId and RouteId pair from
        /// being stored twice.
        /// </summary>
        public GpsCarBindRouteLine()
        {
            Id = Guid.NewGuid();
        }
        /// <summary>
        /// ID
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Mac
        /// </summary>
        public string MacId { get; set; }

        /// <summary>
        /// 路线ID
        /// </summary>
        public Guid RouteId { get; set; }
    }
}
