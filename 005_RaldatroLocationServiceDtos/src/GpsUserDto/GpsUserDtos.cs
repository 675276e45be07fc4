using System;

namespace Raldatro.LocationService.Dtos.GpsUserDto
{
    /// <summary>
    /// Device summary for display; Expire is an int flag rather than a bool.
    /// </summary>
    public class GpsUserInfoDto
    {
        /// <summary>
        /// 设备机械码
        /// </summary>
        public string MacId { set; get; }
        /// <summary>
        /// 车牌号
        /// </summary>
        public string PlateNumber { set; get; }
        /// <summary>
        /// 机构名称
        /// </summary>
        public string FullName { set; get; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string AddTime { set; get; }
        /// <summary>
        /// 联系人
        /// </summary>
        public string LinkName { set; get; }
        /// <summary>
        /// 联系人电话
        /// </summary>
        public string LinkTel { set; get; }
        /// <summary>
        /// 设备Sim卡号
        /// </summary>
        public string Sim { set; get; }
        /// <summary>
        /// 设备机械名称
        /// </summary>
        public string MacName { set; get; }
        /// <summary>
        /// 所属线路
        /// </summary>
        public string Out_Time { set; get; }
        /// <summary>
        /// 到期时间
        /// </summary>
        public string BlockDate { set; get; }
        /// <summary>
        /// 机械种类
        /// </summary>
        public string MactypeIdSecond { set; get; }
        /// <summary>
        /// 图标类型
        /// </summary>
        public string MactypePic { set; get; }
        /// <summary>
        /// 纬度
        /// </summary>
        public double Lat { set; get; }
        /// <summary>
        /// 经度
        /// </summary>
        public double Lon { set; get; }
        /// <summary>
        /// 设备Iccid
        /// </summary>
        public string Iccid { set; get; }
        /// <summary>
        /// 剩余话费
        /// </summary>
        public string SurplusLoan { set; get; }
        /// <summary>
        /// ACC状态
        /// </summary>
        public int Acc { set; get; }
        /// <summary>
        /// 最近一次心跳时间
        /// </summary>
        public long Hearttime { set; get; }
        /// <summary>
        /// 速度
        /// </summary>
        public double Speed { set; get; }
        /// <summary>
        /// 卫星颗数
        /// </summary>
        public int GpsCount { set; get; }
        /// <summary>
        /// 设备是否已到期
        /// </summary>
        public int Expire { set; get; }
    }

    public class GpsUserSortAlarmSwitchDto
    {
        public int? AlarmSwitch { set; get; }
    }

    /// <summary>
    /// Fence and speed-limit settings; the nullable values separate an unset value from 0.
    /// </summary>
    public class GpsUserDefenceDto
    {
        public string Id { set; get; }

        public double? DefenceLat { set; get; }

        public double? DefenceLon { set; get; }

        public double? DefenceRad { set; get; }

        public int DefenceStatus { set; get; }

        /// <summary>
        /// 超速值
        /// </summary>
        public double? SpeedLimit { set; get; }

        /// <summary>
        /// 超速区域名称
        /// </summary>
        public string RegionName { set; get; }
    }

    /// <summary>
    /// Command status; CmdResult holds the step as a string code from 1 to 4.
    /// </summary>
    public class GpsUserCommandResultDto
    {
        /// <summary>
        /// 流水号
        /// </summary>
        public Guid CmdNo { set; get; }

        /// <summary>
        /// 指令发送状态
        /// </summary>
        public bool Status { set; get; }

        /// <summary>
        /// 设备应答
        /// </summary>
        public string ResponseMsg { set; get; }

        /// <summary>
        /// cmdresult值 1-未下发 2-等待发送 3-发送中 4-操作成功
        /// </summary>
        public string CmdResult { set; get; }
    }

    public class GpsUserSendCommandsDto
    {
        /// <summary>
        /// 流水号
        /// </summary>
        public Guid CmdNo { set; get; }

        /// <summary>
        /// 指令下发后的返回
        /// </summary>
        public string ReturnMsg { set; get; }
    }

    /// <summary>
    /// Offline device row; the numeric fields start at 0 when no data is set.
    /// </summary>
    public class GpsUserOfflineDto
    {

        public string macid { set; get; }

        public string fullName { set; get; }

        public string linkName { set; get; }

        public string linkTel { set; get; }

        public double latoffline { set; get; } = 0;

        public long latgpstime { set; get; } = 0;

        public double lat { set; get; } = 0;

        public double lng { set; get; } = 0;
    }

    /// <summary>
    /// Stopped device row, the same shape as the offline row but with a stop-time field.
    /// </summary>
    public class GpsUserStopDto
    {

        public string macid { set; get; }

        public string fullName { set; get; }

        public string linkName { set; get; }

        public string linkTel { set; get; }

        public double latstoptime { set; get; } = 0;

        public long latgpstime { set; get; } = 0;

        public double lat { set; get; } = 0;

        public double lng { set; get; } = 0;
    }

    internal class SendCommandsDto
    {

    }

}
