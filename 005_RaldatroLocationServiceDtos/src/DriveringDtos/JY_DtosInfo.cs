using System;

namespace Raldatro.LocationService.Dtos.DriveringDtos
{
    /// <summary>
    /// 电量数据
    /// </summary>
    public class JY_ElectricDto
    {
        /// <summary>
        /// 电量
        /// </summary>
       public double electric { get; set; }
    }

    /// <summary>
    /// 定位
    /// </summary>
    public class JY_PositionDto
    {
        /// <summary>
        /// 纬度
        /// </summary>
        public double lat { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public double lon { get; set; }
        /// <summary>
        /// bj_02：开启GPS（单次定位）（2分钟生效）
        /// </summary>
        public string position { get; set; }
        
    }

    /// <summary>
    /// 电池状态
    /// </summary>
    public class JY_BatteryStatusDto
    {
        /// <summary>
        /// 电量百分比
        /// </summary>
        public double electric { get; set; }
        /// <summary>
        /// 续航
        /// </summary>
        public double endurance { get; set; }
        /// <summary>
        /// 状态  充电中  放电中   锁车  寻车
        /// </summary>
        public string batteryStatus { get; set; }
        /// <summary>
        /// 速度
        /// </summary>
        public double speed { get; set; }
        /// <summary>
        /// 信号接收时间
        /// </summary>
        public long signalTime { get; set; }
        /// <summary>
        /// 定位接收时间
        /// </summary>
        public long positionTime { get; set; }
    }



    /// <summary>
    /// 电池状态
    /// </summary>
    public class JY_BatteryStatusBDto
    {
        /// <summary>
        /// Strings start empty and the counters start at 0, so a missing device field serialises as
        /// "" or 0 rather than null.
        /// </summary>
        public JY_BatteryStatusBDto()
        {
            this.lockingStatus = "";
            this.temperature = 0;
            this.batteryStatus = "";
            this.gsmLevel = 0;
            this.gpsCount = 0;
        }
        /// <summary>
        /// 电量百分比
        /// </summary>
        public double electric { get; set; }
        /// <summary>
        /// 电池状态
        /// </summary>
        public string batteryStatus { get; set; }
        /// <summary>
        /// 移动信号
        /// </summary>
        public double gsmLevel { get; set; }
        /// <summary>
        /// 卫星数
        /// </summary>
        public double gpsCount { get; set; }
        /// <summary>
        /// 锁车状态
        /// </summary>
        public string lockingStatus { get; set; }
        /// <summary>
        /// 温度
        /// </summary>
        public double temperature { get; set; }

        /// <summary>
        /// 速度
        /// </summary>
        public double speed { get; set; }
        /// <summary>
        /// 信号接收时间
        /// </summary>
        public long signalTime { get; set; }
        /// <summary>
        /// 定位接收时间
        /// </summary>
        public long positionTime { get; set; }
    }


    /// <summary>
    /// 设备指令
    /// </summary>
    public class JY_GpsUserSendCommandsDto
    {
        /// <summary>
        /// Command identifier paired with the message returned for that command.
        /// </summary>
        public Guid cmdNo { get; set; }

        public string returnMsg { get; set; }
    }

    /// <summary>
    /// 历史轨迹
    /// </summary>
    public class JY_HistoryInfoDto
    {
        /// <summary>
        /// 纬度
        /// </summary>
        public double lat { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public double lon { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        public long time { get; set; }

        /// <summary>
        /// 角度
        /// </summary>
        public int dir { get; set; }

        /// <summary>
        /// 速度
        /// </summary>
        public double speed { get; set; }
    }
}
