/*
 * Plain data classes for risk-control views: alarm, offline and stationary vehicle rows, operating
 * and home-page counters, and a bare coordinate pair. None of them holds logic or validation. A
 * member a caller leaves unset keeps its default, which is null for strings, zero for numbers and
 * DateTime.MinValue for dates. OffLineVehicleDto and StationaryVehicleDto have identical members,
 * so a row can be copied from one to the other field by field.
 */
using System;

namespace Raldatro.LocationService.Dtos.RiskControl
{
    /// <summary>
    /// One alarm row per vehicle; Lat and Lon are plain doubles with no range check here.
    /// </summary>
    public class AlarmVehicleDto
    {
        public int Id { get; set; }
        public string FullName { get; set; }
        /// <summary>
        /// 报警时间
        /// </summary>
        public DateTime Ptime { get; set; }
        public string Macid { get; set; }
        public double Lat { get; set; }
        public double Lon { get; set; }
        public int IntervalTime { get; set; }

        /// <summary>
        /// 联系人名称
        /// </summary>
        public string linkName { get; set; }

        /// <summary>
        /// 联系人电话
        /// </summary>
        public string linkTel { get; set; }

        public string Note { get; set; }
    }
    /// <summary>
    /// Five dashboard counters, each zero until a caller assigns it.
    /// </summary>
    public class GetOperatingStatisticsDto
    {
        public int EquipmentTotal { get; set; }    //设备总数
        public int ActivationToday { get; set; }   //今日新增
        public int OnlineNowTotal { get; set; }    //当前在线
        public int OfflineThreeDayTotal { get; set; } //3天离线总数
        public int DeviceTotalExpired { get; set; } //设备总到期数
    }

    /// <summary>
    /// 云卡工作台的主页环信息
    /// </summary>
    public class HomeQueryDto
    {
        /// <summary>
        /// 设备总数量
        /// </summary>
        public int deviceTotalCount { get; set; }
        /// <summary>
        /// 三天离线的总数
        /// </summary>
        public int deviceTotalOfflineThreeDays { get; set; }
        /// <summary>
        /// 到期设备的总数
        /// </summary>
        public int deviceTotalExpired { get; set; }
        /// <summary>
        /// 可以疑似的车辆的总数
        /// </summary>
        public int deviceTotalSuspicious { get; set; }

    }
    /// <summary>
    /// Same members as StationaryVehicleDto below; UpdTime and AddTime are kept apart from GpsTime,
    /// so the time of the last fix and the record times can differ.
    /// </summary>
    public class OffLineVehicleDto
    {
        public int Id { get; set; }
        public string FullName { get; set; }
        public DateTime GpsTime { get; set; }
        public string Macid { get; set; }
        public DateTime UpdTime { get; set; }
        public double Lat { get; set; }
        public double Lon { get; set; }
        public DateTime AddTime { get; set; }
        public int IntervalTime { get; set; }
    }
    public class StationaryVehicleDto
    {
        public int Id { get; set; }
        public string FullName { get; set; }
        public DateTime GpsTime { get; set; }
        public string Macid { get; set; }
        public DateTime UpdTime { get; set; }
        public double Lat { get; set; }
        public double Lon { get; set; }
        public DateTime AddTime { get; set; }
        public int IntervalTime { get; set; }
    }

    /// <summary>
    /// A bare latitude and longitude pair, with Lat first as in the row types above.
    /// </summary>
    public class Point
    {
        public double Lat { get; set; }
        public double Lon { get; set; }
    }
}
