using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.DriveringDtos
{
    /// <summary>
    /// Per-trip statistics; the numeric results are passed as strings, so clients must parse them.
    /// </summary>
    public class DriveringDataV3_extendDto
    {
        /// <summary>
        /// 消耗油量
        /// </summary>
        public string totalfuelUsed { get; set; }

        /// <summary>
        /// 行驶里程
        /// </summary>
        public string distance { get; set; }

        /// <summary>
        /// 油耗
        /// </summary>
        public string fuelHKM { get; set; }

        /// <summary>
        /// 超速秒数
        /// </summary>
        public string totalSpeedoverSeconds { get; set; }

        /// <summary>
        /// 最大速度
        /// </summary>
        public string maxspeed { get; set; }

        /// <summary>
        /// 刹车次数
        /// </summary>
        public int brakeTimes { get; set; }

        /// <summary>
        /// 急刹次数
        /// </summary>
        public int emergencyBrakeTimes { get; set; }

        /// <summary>
        /// 加速次数
        /// </summary>
        public int speedupTimes { get; set; }

        /// <summary>
        /// 急加速次数
        /// </summary>
        public int emergencySpeedupTimes { get; set; }

        /// <summary>
        /// 平均速度
        /// </summary>
        public string speed { get; set; }

        /// <summary>
        /// 最大温度
        /// </summary>
        public int maxTempc { get; set; }

        /// <summary>
        /// 开始
        /// </summary>
        public string btime { get; set; }

        /// <summary>
        /// Trip end time as text, the pair to btime.
        /// </summary>
        public string etime { get; set; }

        /// <summary>
        /// 行驶时间
        /// </summary>
        public string strokeTime { get; set; }

        /// <summary>
        /// 行驶类型
        /// </summary>
        public int jsType { get; set; }

        /// <summary>
        /// 行驶时间
        /// </summary>
        public double driveTime { get; set; }

        /// <summary>
        /// 分数
        /// </summary>
        public double fraction { get; set; }

        /// <summary>
        /// Passed through as a string, with no meaning given in this class.
        /// </summary>
        public string random { get; set; }

        /// <summary>
        /// 耗电量
        /// </summary>
        public int coulometric { get; set; }

        /// <summary>
        /// 扩展属性
        /// </summary>
        public object ExtendedData { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public long BeginTime { get; set; }

        /// <summary>
        /// 结束
        /// </summary>
        public long EndTime { get; set; }
    }

    /// <summary>
    /// Trip list with totals; the totals are strings and should agree with the sums over rows.
    /// </summary>
    public class DriveringV3_extendDto
    {
        /// <summary>
        /// 列表
        /// </summary>
        public List<DriveringDataV3_extendDto> rows { get; set; }

        /// <summary>
        /// 平均油耗
        /// </summary>
        public string avgFuel { get; set; }

        /// <summary>
        /// 总油量
        /// </summary>
        public string totalfuel { get; set; }

        /// <summary>
        /// 总里程
        /// </summary>
        public string totalmil { get; set; }

        /// <summary>
        /// 总行驶时间
        /// </summary>
        public string totalDriveTime { get; set; }

        /// <summary>
        /// 总耗电量
        /// </summary>
        public string totalCoulometric { get; set; }
    }

    /// <summary>
    /// 批量行程控制
    /// </summary>
    public class BatchGetTripsDto
    {
        /// <summary>
        /// 设备Id
        /// </summary>
        public string macid { get; set; }

        /// <summary>
        /// 行程集合
        /// </summary>
        public List<DriveringDataV3Dto> rows { get; set; }

        /// <summary>
        /// 平均油耗
        /// </summary>
        public string avgFuel { get; set; }

        /// <summary>
        /// 总油量
        /// </summary>
        public string totalfuel { get; set; }

        /// <summary>
        /// 总公里数
        /// </summary>
        public string totalmil { get; set; }

        /// <summary>
        /// 总花费时间
        /// </summary>
        public string totalDriveTime { get; set; }

    }
    /// <summary>
    /// Per-trip statistics without ExtendedData, adding engine RPM, voltage, overtime minutes and
    /// idling time.
    /// </summary>
    public class DriveringDataV3Dto
    {
        /// <summary>
        /// 消耗油量
        /// </summary>
        public string totalfuelUsed { get; set; }

        /// <summary>
        /// 行驶里程
        /// </summary>
        public string distance { get; set; }

        /// <summary>
        /// 油耗
        /// </summary>
        public string fuelHKM { get; set; }

        /// <summary>
        /// 超速秒数
        /// </summary>
        public string totalSpeedoverSeconds { get; set; }

        /// <summary>
        /// 最大速度
        /// </summary>
        public string maxspeed { get; set; }

        /// <summary>
        /// 刹车次数
        /// </summary>
        public int brakeTimes { get; set; }

        /// <summary>
        /// 急刹次数
        /// </summary>
        public int emergencyBrakeTimes { get; set; }

        /// <summary>
        /// 加速次数
        /// </summary>
        public int speedupTimes { get; set; }

        /// <summary>
        /// 急加速次数
        /// </summary>
        public int emergencySpeedupTimes { get; set; }

        /// <summary>
        /// 平均速度
        /// </summary>
        public string speed { get; set; }

        /// <summary>
        /// 最大温度
        /// </summary>
        public int maxTempc { get; set; }

        /// <summary>
        /// 最高转速
        /// </summary>
        public int maxEngRPM { get; set; }

        /// <summary>
        /// 开始
        /// </summary>
        public string btime { get; set; }

        /// <summary>
        /// Trip end time as text, the pair to btime.
        /// </summary>
        public string etime { get; set; }

        /// <summary>
        /// 行驶时间
        /// </summary>
        public string strokeTime { get; set; }

        /// <summary>
        /// 行驶类型
        /// </summary>
        public int jsType { get; set; }

        /// <summary>
        /// 行驶时间
        /// </summary>
        public double driveTime { get; set; }

        /// <summary>
        /// 分数
        /// </summary>
        public double fraction { get; set; }

        /// <summary>
        /// Passed through as a string, with no meaning given in this class.
        /// </summary>
        public string random { get; set; }

        /// <summary>
        /// 耗电量
        /// </summary>
        public int coulometric { get; set; }

        /// <summary>
        /// Voltage reading as a double.
        /// </summary>
        public double powerv { get; set; }

        /// <summary>
        /// 关键时间段超时分钟数
        /// </summary>
        public int overtimeDriverMinutes { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public long BeginTime { get; set; }

        /// <summary>
        /// 结束
        /// </summary>
        public long EndTime { get; set; }

        /// <summary>
        /// 怠速时长
        /// </summary>
        public int IdlingTime { get; set; }
    }

    /// <summary>
    /// Trip list with totals, the same shape as DriveringV3_extendDto but using DriveringDataV3Dto
    /// rows.
    /// </summary>
    public class DriveringV3Dto
    {
        /// <summary>
        /// 列表
        /// </summary>
        public List<DriveringDataV3Dto> rows { get; set; }

        /// <summary>
        /// 平均油耗
        /// </summary>
        public string avgFuel { get; set; }

        /// <summary>
        /// 总油量
        /// </summary>
        public string totalfuel { get; set; }

        /// <summary>
        /// 总里程
        /// </summary>
        public string totalmil { get; set; }

        /// <summary>
        /// 总行驶时间
        /// </summary>
        public string totalDriveTime { get; set; }

        /// <summary>
        /// 总耗电量
        /// </summary>
        public string totalCoulometric { get; set; }


    }

    /// <summary>
    /// 获取数据通用V3Dto
    /// </summary>
    public class GetBaseDataDto
    {
        /// <summary>
        /// 设备型号
        /// </summary>
        public string unit_type { get; set; }

        /// <summary>
        /// ACC开关状态
        /// </summary>
        public string ACC_status { get; set; }

        /// <summary>
        /// SIM卡号
        /// </summary>
        public string SIM_card { get; set; }

        /// <summary>
        /// ICCID号码
        /// </summary>
        public string ICCID { get; set; }

        /// <summary>
        /// 开机时间
        /// </summary>
        public string Opening_time { get; set; }

        /// <summary>
        /// 设备版本号
        /// </summary>
        public string version_number { get; set; }

        /// <summary>
        /// 产品行程后端位置
        /// </summary>
        public string rearmost_position { get; set; }

        /// <summary>
        /// 产品型号
        /// </summary>
        public string ProductType { get; set; }

        /// <summary>
        /// 产品编号
        /// </summary>
        public string ProductSNCode { get; set; }

        /// <summary>
        /// 额定功率
        /// </summary>
        public string ERPM { get; set; }

        /// <summary>
        /// 额定扭矩额
        /// </summary>
        public string EEOP { get; set; }

        /// <summary>
        /// 经济模式
        /// </summary>
        public string EconomicsMode { get; set; }

        /// <summary>
        /// 系统工作电压
        /// </summary>
        public string SystemPowerV { get; set; }

        /// <summary>
        /// 分支功状态点
        /// </summary>
        public string BranchType { get; set; }

        /// <summary>
        /// 油门信号开关
        /// </summary>
        public string ThrottleSwitch { get; set; }

        /// <summary>
        /// 行李测开关信号
        /// </summary>
        public string FeedSwitch { get; set; }

        /// <summary>
        /// 总摊用开关信号
        /// </summary>
        public string NEStop { get; set; }

        /// <summary>
        /// 变速箱零档开关
        /// </summary>
        public string ReturnSwitch { get; set; }

        /// <summary>
        /// 上摊开关信号
        /// </summary>
        public string HSEStop { get; set; }

        /// <summary>
        /// 上摊开关信号
        /// </summary>
        public string LSEStop { get; set; }

        /// <summary>
        /// 开拓本体状态
        /// </summary>
        public string MReminder { get; set; }

        /// <summary>
        /// Custom prompt slots passed through as raw strings.
        /// </summary>
        public string CustomPrompt1 { get; set; }

        public string CustomPrompt2 { get; set; }

        public string CustomPrompt3 { get; set; }

        /// <summary>
        /// ID编号
        /// </summary>
        public string ID_Code { get; set; }

        /// <summary>
        /// Raw string value passed through unchanged.
        /// </summary>
        public string Replay { get; set; }

        /// <summary>
        /// 设备运行时间
        /// </summary>
        public string WorkTime { get; set; }

        /// <summary>
        /// CAN bus status as raw text.
        /// </summary>
        public string CanBusStatus { get; set; }
    }

    /// <summary>
    /// VTM
    /// </summary>
    public class VTMDto
    {
        /// <summary>
        /// 产品型号
        /// </summary>
        public string ProductType { get; set; }

        /// <summary>
        /// 产品编号
        /// </summary>
        public string ProductSNCode { get; set; }

        /// <summary>
        /// 额定功率
        /// </summary>
        public string ERPM { get; set; }

        /// <summary>
        /// 额定扭矩额
        /// </summary>
        public string EEOP { get; set; }

        /// <summary>
        /// 经济模式
        /// </summary>
        public string EconomicsMode { get; set; }

        /// <summary>
        /// 系统工作电压
        /// </summary>
        public string SystemPowerV { get; set; }

        /// <summary>
        /// 分支功状态点
        /// </summary>
        public string BranchType { get; set; }

        /// <summary>
        /// 油门信号开关
        /// </summary>
        public string ThrottleSwitch { get; set; }

        /// <summary>
        /// 行李测开关信号
        /// </summary>
        public string FeedSwitch { get; set; }

        /// <summary>
        /// 总摊用开关信号
        /// </summary>
        public string NEStop { get; set; }

        /// <summary>
        /// 变速箱零档开关
        /// </summary>
        public string ReturnSwitch { get; set; }

        /// <summary>
        /// 上摊开关信号
        /// </summary>
        public string HSEStop { get; set; }

        /// <summary>
        /// 上摊开关信号
        /// </summary>
        public string LSEStop { get; set; }

        /// <summary>
        /// 开拓本体状态
        /// </summary>
        public string MReminder { get; set; }

        /// <summary>
        /// Custom prompt slots, the same as in GetBaseDataDto.
        /// </summary>
        public string CustomPrompt1 { get; set; }

        public string CustomPrompt2 { get; set; }

        public string CustomPrompt3 { get; set; }

        /// <summary>
        /// ID编号
        /// </summary>
        public string ID_Code { get; set; }

        /// <summary>
        /// Raw string value passed through unchanged.
        /// </summary>
        public string Replay { get; set; }

        /// <summary>
        /// 设备运行时间
        /// </summary>
        public string WorkTime { get; set; }

        /// <summary>
        /// CAN bus status as raw text.
        /// </summary>
        public string CanBusStatus { get; set; }
    }

    /// <summary>
    /// 查询父级和有序路径
    /// </summary>
    public class GetParentAndPathDto
    {
        /// <summary>
        /// 默认参数
        /// </summary>
        public GetParentAndPathDto()
        {
            // Starts at 0 so a result that is never filled in reads as not found; ParentPath stays
            // null until it is set.
            IsExist = 0;
        }
        /// <summary>
        /// 是否存在
        /// </summary>
        public int IsExist { get; set; }

        /// <summary>
        /// 父级标识
        /// </summary>
        public System.Guid ParentId { get; set; }

        /// <summary>
        /// 同级一级标识
        /// </summary>
        public List<System.Guid> ParentPath { get; set; }
    }

    /// <summary>
    /// 客保详情单个设备data
    /// </summary>
    public class KBConditionInfoDto
    {
        /// <summary>
        /// 设备id
        /// </summary>
        public string Macid { get; set; }

        #region 正常参数
        /// <summary>
        /// 液压油温温度IO
        /// </summary>
        public double P2 { get; set; }

        /// <summary>
        /// 左A环境温度C11
        /// </summary>
        public double P3 { get; set; }

        /// <summary>
        /// 左B冷却液温度1B
        /// </summary>
        public double P4 { get; set; }

        /// <summary>
        /// 左C机油温度IE
        /// </summary>
        public double P5 { get; set; }

        /// <summary>
        /// 右A发动机蓝色1F
        /// </summary>
        public double P6 { get; set; }

        /// <summary>
        /// 右B油箱液位IM
        /// </summary>
        public double P10 { get; set; }

        /// <summary>
        /// 右C液压主系统2A
        /// </summary>
        public double P11 { get; set; }

        /// <summary>
        /// 中A油门位置2B
        /// </summary>
        public double P12 { get; set; }

        /// <summary>
        /// 中B电源电压IN
        /// </summary>
        public double P13 { get; set; }

        /// <summary>
        /// Gps纬度
        /// </summary>
        public double Lat { get; set; }

        /// <summary>
        /// Gps经度
        /// </summary>
        public double Lon { get; set; }

        /// <summary>
        /// 钥匙开关输入1H
        /// </summary>
        public double P18 { get; set; }
        #endregion

        /// <summary>
        /// GPS速度
        /// </summary>
        public double Speed { get; set; }

        /// <summary>
        /// GPS位置
        /// </summary>
        public string Position { get; set; }

        /// <summary>
        /// GPS时间
        /// </summary>
        public string StateTime { get; set; }
    }
}
