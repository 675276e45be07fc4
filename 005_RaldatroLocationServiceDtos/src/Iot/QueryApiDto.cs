using Raldatro.GpsModel;
using System;
using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.Iot
{
    /// <summary>
    /// Container for the IoT query API shapes; the nested classes are reached as QueryApiDto.DY_*.
    /// </summary>
    public class QueryApiDto
    {
        /// <summary>
        /// Result of a device check; macidInfo carries the matched device record when one is found.
        /// </summary>
        public class DY_CheckMacidDto
        {
            public bool success { get; set; }

            public int errorCode { get; set; }

            public string errorDescribe { get; set; }

            public GpsUser macidInfo { get; set; }
        }

        /// <summary>
        /// Result of a time-range check, returning the accepted start and end.
        /// </summary>
        public class DY_CheckTime
        {
            public bool success { get; set; }

            public int errorCode { get; set; }

            public string errorDescribe { get; set; }

            public DateTime startTime { get; set; }

            public DateTime endTime { get; set; }
        }


        /// <summary>
        /// Password change request; the constructor sets isMD5 to 0, so a password is taken as not
        /// hashed unless 1 is sent.
        /// </summary>
        public class DY_UserChangePasswordDto
        {
            public DY_UserChangePasswordDto()
            {
                isMD5 = 0;
            }

            /// <summary>
            /// 账户密码
            /// </summary>
            public string password { get; set; }

            /// <summary>
            /// 密码是否是md5加密后传过来的
            /// </summary>
            public int isMD5 { get; set; }

            public string newPassword { get; set; }
        }



        /// <summary>
        /// applyType chooses between binding and unbinding: create adds the device, cancel removes
        /// it.
        /// </summary>
        public class DY_UserBindingDeviceDto
        {
            /// <summary>
            /// 账户id
            /// </summary>
            public Guid userID { get; set; }

            /// <summary>
            /// 绑定设备macid
            /// </summary>
            public string macid { get; set; }

            /// <summary>
            /// 绑定设备的车牌号
            /// </summary>
            public string platenumber { get; set; }

            /// <summary>
            /// 绑定设备的别名
            /// </summary>
            public string nickname { get; set; }

            /// <summary>
            /// 申请类型：新增,create；取消,cancel
            /// </summary>
            public string applyType { get; set; }
        }


        /// <summary>
        /// New sub-account request; parentId is the owning account the new one is created under.
        /// </summary>
        public class DY_UserAddDto
        {
            public Guid parentId { get; set; }

            /// <summary>
            /// 新增账户的单位名称
            /// </summary>
            public string name { get; set; }

            /// <summary>
            /// 账户名称即登录名
            /// </summary>
            public string userName { get; set; }

            /// <summary>
            /// 账户密码
            /// </summary>
            public string password { get; set; }

            /// <summary>
            /// 账户类型
            /// </summary>
            public int userType { get; set; }

            /// <summary>
            /// 账户办公地 选填
            /// </summary>
            public string address { get; set; }

            /// <summary>
            /// 联系人 选填
            /// </summary>
            public string contact { get; set; }

            /// <summary>
            /// 联系电话 选填
            /// </summary>
            public string phone { get; set; }
        }

        /// <summary>
        /// Account edit; status defaults to 0, so an omitted value resets the account to normal
        /// rather than leaving it unchanged.
        /// </summary>
        public class DY_UserEditDto
        {
            public DY_UserEditDto()
            {
                status = 0;
            }

            /// <summary>
            /// 修改账户的ID号
            /// </summary>
            public Guid id { get; set; }

            /// <summary>
            /// 新增账户的单位名称
            /// </summary>
            public string name { get; set; }

            /// <summary>
            /// 账户类型
            /// </summary>
            public int userType { get; set; }

            /// <summary>
            /// 账户办公地 选填
            /// </summary>
            public string address { get; set; }

            /// <summary>
            /// 联系人 选填
            /// </summary>
            public string contact { get; set; }

            /// <summary>
            /// 联系电话 选填
            /// </summary>
            public string phone { get; set; }

            /// <summary>
            /// 账户状态 0为正常账户 1为禁用账户 2为冻结账户
            /// </summary>
            public int status { get; set; }
        }

        /// <summary>
        /// 查询下级账户可查看的设备列表
        /// </summary>
        public class DY_UserLowerLevelDevicesDto
        {
            /// <summary>
            /// 设备ID
            /// </summary>
            public string objectid { get; set; }

            /// <summary>
            /// 车牌号,如果数据库没有,则为send的值
            /// </summary>
            public string platenumber { get; set; }

            /// <summary>
            /// 机构名称
            /// </summary>
            public string fullName { get; set; }

            /// <summary>
            /// 设备macid
            /// </summary>
            public string macid { get; set; }

            /// <summary>
            /// 设备到期日期
            /// </summary>
            public string blockdate { get; set; }

            /// <summary>
            /// 设备状态Gz或status为1时表示行驶中，status为0时表示停止
            /// </summary>
            public string status { get; set; }

            /// <summary>
            /// 时速单位km/h
            /// </summary>
            public string speed { get; set; }

            /// <summary>
            /// 数据更新时间
            /// </summary>
            public long updtime { get; set; }

            /// <summary>
            /// 设防状态
            /// </summary>
            public string defenceStatus { get; set; }

            /// <summary>
            /// 定位点对应的GPS时间
            /// </summary>
            public long gpstime { get; set; }

            /// <summary>
            /// sim卡号
            /// </summary>
            public string sim { get; set; }

            /// <summary>
            /// 平台接收数据的时间
            /// </summary>
            public long server_time { get; set; }

            /// <summary>
            /// 设备型号名称
            /// </summary>
            public string macName { get; set; }

            /// <summary>
            /// GSM信号质量，绝对值越大质量越好，无信号值为-1000
            /// </summary>
            public int gsm { get; set; }

            /// <summary>
            /// GPS卫星数量
            /// </summary>
            public int gpsCount { get; set; }

            /// <summary>
            /// Extra per-device values keyed by name; left null unless the producer fills it.
            /// </summary>
            public Dictionary<string, string> exData { get; set; }
        }

        /// <summary>
        /// Full device profile; the time fields are strings, so their format is set by the
        /// producer.
        /// </summary>
        public class DY_DeviceInfoDto
        {
            /// <summary>
            /// 设备ID
            /// </summary>
            public string objectid { get; set; }

            /// <summary>
            /// 所属机构
            /// </summary>
            public string fullName { get; set; }

            /// <summary>
            /// Sim卡号
            /// </summary>
            public string sim { get; set; }

            /// <summary>
            /// Iccid
            /// </summary>
            public string iccid { get; set; }

            /// <summary>
            /// 车牌号
            /// </summary>
            public string platenumber { get; set; }

            /// <summary>
            /// 设备机械id
            /// </summary>
            public string macid { get; set; }

            /// <summary>
            /// 设备可识别标识 不常用
            /// </summary>
            public string macName { get; set; }

            /// <summary>
            /// 设备备注 不常用
            /// </summary>
            public string deviceRemark { get; set; }

            /// <summary>
            /// 图标类型
            /// </summary>
            public string icon { get; set; }

            /// <summary>
            /// 设备固件版本
            /// </summary>
            public string macVersion { get; set; }

            /// <summary>
            /// 最近一次纬度
            /// </summary>
            public double lat { get; set; }

            /// <summary>
            /// 最近一次经度
            /// </summary>
            public double lon { get; set; }

            /// <summary>
            /// 最近一次定位数据的gps时间
            /// </summary>
            public string gpstime { get; set; }

            /// <summary>
            /// 机构创建时间
            /// </summary>
            public string platformdate { get; set; }

            /// <summary>
            /// 到期日期
            /// </summary>
            public string expiredate { get; set; }

            /// <summary>
            /// 设备生产时间
            /// </summary>
            public string factorytime { get; set; }

            /// <summary>
            /// 数据更新时间
            /// </summary>
            public string updtime { get; set; }

            /// <summary>
            /// 最近一次心跳时间
            /// </summary>
            public string hearttime { get; set; }

            /// <summary>
            /// 设备激活时间 开启平台服务的时间
            /// </summary>
            public string activatetime { get; set; }

            /// <summary>
            /// 联系人
            /// </summary>
            public string contact { get; set; }

            /// <summary>
            /// 联系人电话
            /// </summary>
            public string phone { get; set; }

            /// <summary>
            /// 设置的超速值
            /// </summary>
            public double speedingValue { get; set; }

            /// <summary>
            /// 设置的超速时常
            /// </summary>
            public double speedingDuration { get; set; }

        }
        /// <summary>
        /// Per-device alarm counts; the dictionary is created in the constructor so callers can add
        /// to it without a null check.
        /// </summary>
        public class DY_StatisticsDto
        {
            public DY_StatisticsDto()
            {
                // Keys are alarm category numbers as strings; the key -1 holds the total over all
                // categories.
                classifyCount = new Dictionary<string, int>();
            }
            /// <summary>
            /// 设备macid
            /// </summary>
            public string macid { get; set; }

            /// <summary>
            /// 机构名称
            /// </summary>
            public string fullname { get; set; }

            /// <summary>
            /// 报警的分类数量,按报警分类发送分类的序号,JpushAlarmType,-1为全部
            /// </summary>
            public Dictionary<string, int> classifyCount { get; set; }

        }
        /// <summary>
        /// Alarm totals across devices plus the per-device rows; both collections start empty,
        /// never null.
        /// </summary>
        public class DY_AlarmStatisticsDto
        {
            public DY_AlarmStatisticsDto()
            {
                classifyCount = new Dictionary<string, int>();
                rows = new List<DY_StatisticsDto>();
            }
            /// <summary>
            /// 报警的分类数量,按报警分类发送分类的序号,JpushAlarmType,-1为全部
            /// </summary>
            public Dictionary<string, int> classifyCount { get; set; }

            /// <summary>
            /// 明细内容
            /// </summary>
            public List<DY_StatisticsDto> rows { get; set; }
        };

        /// <summary>
        /// One page of track playback; if isComplete is 0, query again using nextStartTime and
        /// nextEndTime.
        /// </summary>
        public class DY_PlaybackByPageDto
        {
            public DY_PlaybackByPageDto()
            {
                // Defaults to 0 (may have more), so a page is only final when the producer sets
                // it.
                isComplete = 0;
                remark = "";
                rows = new List<DY_PlaybackDto>();
            }

            /// <summary>
            /// 当前返回的条数
            /// </summary>
            public int currentCount { get; set; }

            /// <summary>
            /// 如果时间范围内取满表明结束,若可能还有剩余的数据则标记为 0
            /// </summary>
            public int isComplete { get; set; }

            /// <summary>
            /// 下次开始查询的时间
            /// </summary>
            public long nextStartTime { get; set; }

            /// <summary>
            /// 如果尚未结束则标记下次需要查询的时间
            /// </summary>
            public long nextEndTime { get; set; }

            /// <summary>
            /// 备注
            /// </summary>
            public string remark { get; set; }

            /// <summary>
            /// 明细内容
            /// </summary>
            public List<DY_PlaybackDto> rows { get; set; }

        };

        /// <summary>
        /// Alarms nearest a given time; nearerTime 0 means none were found, and rows is then empty
        /// but not null.
        /// </summary>
        public class DY_AlarmNearerDto
        {
            public DY_AlarmNearerDto()
            {
                rows = new List<DY_AlarmDto>();
            }
            /// <summary>
            /// 当前返回的条数
            /// </summary>
            public int currentCount { get; set; }

            /// <summary>
            /// 如果nearerTime为 0 则说明没有找到报警,如果不为 0 则说明找到了如果未能获取到前几条的数据，第一条数据中的addtime为您要发送的时间
            /// </summary>
            public long nearerTime { get; set; }

            /// <summary>
            /// 明细内容
            /// </summary>
            public List<DY_AlarmDto> rows { get; set; }

        };

        /// <summary>
        /// One sent command with its reply; sendtime and addtime are the send and reply times held
        /// as longs.
        /// </summary>
        public class DY_CmdHistoryDto
        {
            public DY_CmdHistoryDto()
            {
                extend = new Dictionary<string, string>();
            }
            /// <summary>
            /// 指令类型
            /// </summary>
            public string cmd { get; set; }

            /// <summary>
            /// 指令内容
            /// </summary>
            public string content { get; set; }

            /// <summary>
            /// 发送状态
            /// </summary>
            public string status { get; set; }

            /// <summary>
            /// 反馈的内容
            /// </summary>
            public string reply { get; set; }

            /// <summary>
            /// 下发的时间
            /// </summary>
            public long sendtime { get; set; }

            /// <summary>
            /// 返回的时间
            /// </summary>
            public long addtime { get; set; }

            /// <summary>
            /// 扩展的数据
            /// </summary>
            public Dictionary<string, string> extend { get; set; }
        }

        /// <summary>
        /// Command status lookup by cmdNo; status tells whether the command succeeded.
        /// </summary>
        public class DY_CmdQueryDto
        {
            /// <summary>
            /// 持久流水号
            /// </summary>
            public Guid cmdNo { get; set; }

            /// <summary>
            /// 交易是否成功
            /// </summary>
            public bool status { get; set; }

            /// <summary>
            /// 反馈指令内容
            /// </summary>
            public string reply { get; set; }

            /// <summary>
            /// 指令扩展
            /// </summary>
            public string extend { get; set; }
        }

        /// <summary>
        /// Result of sending a command; keep cmdNo to poll its status later.
        /// </summary>
        public class DY_CmdSendDto
        {
            /// <summary>
            /// 流水号
            /// </summary>
            public Guid cmdNo { get; set; }

            /// <summary>
            /// 发送状态，为下发，发送中，未下发等
            /// </summary>
            public string sendStatus { get; set; }
        }

        /// <summary>
        /// Totals over all rows: mil, overspeedTimes and parkTimes sum the per-device values.
        /// </summary>
        public class DY_OperationStatisticsDto
        {
            public DY_OperationStatisticsDto()
            {
                rows = new List<OperationStatisticsDto>();
            }
            /// <summary>
            /// 统计明细
            /// </summary>
            public List<OperationStatisticsDto> rows { get; set; }

            /// <summary>
            /// 总里程
            /// </summary>
            public double mil { get; set; }

            /// <summary>
            /// 总超速次数
            /// </summary>
            public int overspeedTimes { get; set; }

            /// <summary>
            /// 总停车次数
            /// </summary>
            public int parkTimes { get; set; }
        }

        public class OperationStatisticsDto
        {
            /// <summary>
            /// 设备Id
            /// </summary>
            public string objectid { get; set; }

            /// <summary>
            /// 设备机械码
            /// </summary>
            public string macid { get; set; }

            /// <summary>
            /// 机构名称
            /// </summary>
            public string fullName { get; set; }

            /// <summary>
            /// 超速次数
            /// </summary>
            public int overspeedTimes { get; set; }

            /// <summary>
            /// 停车次数
            /// </summary>
            public int parkTimes { get; set; }

            /// <summary>
            /// 里程
            /// </summary>
            public double mil { get; set; }

            /// <summary>
            /// 车牌号
            /// </summary>
            public string platenumber { get; set; }

            /// <summary>
            /// Sim卡号
            /// </summary>
            public string sim { get; set; }
        }

        /// <summary>
        /// One device's figures for the day in date; second is ACC-on time in seconds.
        /// </summary>
        public class DY_MileageStatisticsDto
        {
            /// <summary>
            /// 设备ID
            /// </summary>
            public string objectid { get; set; }

            /// <summary>
            /// 设备机械码
            /// </summary>
            public string macid { get; set; }

            /// <summary>
            /// 机构名称
            /// </summary>
            public string fullName { get; set; }

            /// <summary>
            /// 里程
            /// </summary>
            public double mil { get; set; }

            /// <summary>
            /// 超速次数
            /// </summary>
            public int overspeedTimes { get; set; }

            /// <summary>
            /// 停车次数
            /// </summary>
            public int parkTimes { get; set; }

            /// <summary>
            /// ACC开启时长
            /// </summary>
            public double second { get; set; }

            /// <summary>
            /// 进围栏次数
            /// </summary>
            public double fenceIn { get; set; }

            /// <summary>
            /// 出围栏次数
            /// </summary>
            public double fenceOut { get; set; }

            /// <summary>
            /// 日期
            /// </summary>
            public long date { get; set; }
        }

        /// <summary>
        /// Trip summary; the totals are strings and the fuel figures are only filled for devices
        /// that report fuel.
        /// </summary>
        public class DY_TripRecordDto
        {
            /// <summary>
            /// 设备的Mcaid
            /// </summary>
            public string macid { get; set; }

            /// <summary>
            /// 平均百公里油耗，单位升/百公里，需要设备支持油耗
            /// </summary>
            public string avgFuel { get; set; }

            /// <summary>
            /// 总油耗升，单位升，需要设备支持油耗
            /// </summary>
            public string totalFuel { get; set; }

            /// <summary>
            /// 总里程，单位公里
            /// </summary>
            public string totalMil { get; set; }

            /// <summary>
            /// 总时长，单位秒
            /// </summary>
            public string totalDuration { get; set; }

            /// <summary>
            /// 行程明细
            /// </summary>
            public List<TripRecordDto> rows { get; set; }
        }

        /// <summary>
        /// One trip; startTime and endTime are longs, and second is its length in seconds.
        /// </summary>
        public class TripRecordDto
        {
            /// <summary>
            /// 行程开始时间
            /// </summary>
            public long startTime { get; set; }

            /// <summary>
            /// 结束时间
            /// </summary>
            public long endTime { get; set; }

            /// <summary>
            /// 总油耗升，单位升，需要设备支持油耗
            /// </summary>
            public string totalFuel { get; set; }

            /// <summary>
            /// 行程里程，单位公里
            /// </summary>
            public string mil { get; set; }

            /// <summary>
            /// 平均百公里油耗，单位升/百公里，需要设备支持油耗
            /// </summary>
            public string hundredFuel { get; set; }

            /// <summary>
            /// 最大速度，需要设备支持
            /// </summary>
            public string maxSpeed { get; set; }

            /// <summary>
            /// 平均速度，需要设备支持
            /// </summary>
            public string aveSpeed { get; set; }

            /// <summary>
            /// 最大温度，需要设备支持温度
            /// </summary>
            public int maxTempc { get; set; }

            /// <summary>
            /// 最大转速，需要设备支持转速
            /// </summary>
            public int maxEngRPM { get; set; }

            /// <summary>
            /// 急加速，单位次数
            /// </summary>
            public int speedingUpTimes { get; set; }

            /// <summary>
            /// 急减速，单位次数
            /// </summary>
            public int speedingDownTimes { get; set; }

            /// <summary>
            /// 总时长，单位秒
            /// </summary>
            public double second { get; set; }
        }

        /// <summary>
        /// ACC on/off span; duration is a display string, second the same span in seconds.
        /// </summary>
        public class DY_ACCRecordDto
        {
            /// <summary>
            /// 设备的Mcaid
            /// </summary>
            public string macid { get; set; }

            /// <summary>
            /// 1 为开启ACC 0为关闭ACC，需要设备支持ACC状态
            /// </summary>
            public int accState { get; set; }

            /// <summary>
            /// 开启ACC时间
            /// </summary>
            public long startTime { get; set; }

            /// <summary>
            /// 关闭ACC时间
            /// </summary>
            public long endTime { get; set; }

            /// <summary>
            /// 总时长
            /// </summary>
            public string duration { get; set; }

            /// <summary>
            /// 总时长，秒
            /// </summary>
            public double second { get; set; }

        }
        /// <summary>
        /// Fence crossing alarm; earthLat and earthLon are the converted coordinates, while lat and
        /// lon are the raw ones.
        /// </summary>
        public class DY_FenceRecordDto
        {
            /// <summary>
            /// 设备机械码
            /// </summary>
            public string macid { get; set; }

            /// <summary>
            /// 账户id
            /// </summary>
            public string userName { get; set; }

            /// <summary>
            /// 机构名称
            /// </summary>
            public string fullName { get; set; }

            /// <summary>
            /// 报警时的纬度
            /// </summary>
            public double lat { get; set; }

            /// <summary>
            /// 报警时的经度
            /// </summary>
            public double lon { get; set; }

            /// <summary>
            /// 地球偏转后的纬度
            /// </summary>
            public double earthLat { get; set; }

            /// <summary>
            /// 地球偏转后的经度
            /// </summary>
            public double earthLon { get; set; }

            /// <summary>
            /// 发生报警时的GPS速度
            /// </summary>
            public double speed { get; set; }

            /// <summary>
            /// 发生报警时的GPS方向
            /// </summary>
            public double dir { get; set; }

            /// <summary>
            /// 分片上传的时间
            /// </summary>
            public long alarmime { get; set; }

            /// <summary>
            /// 设备车牌
            /// </summary>
            public string platenumber { get; set; }

            /// <summary>
            /// 设备Sim卡号
            /// </summary>
            public string sim { get; set; }

            /// <summary>
            /// 围栏名称
            /// </summary>
            public string fenceName { get; set; }

            /// <summary>
            /// 围栏类型，暂时为空
            /// </summary>
            public int fenceType { get; set; }

            /// <summary>
            /// 围栏服务状态，0为关闭 1为开启
            /// </summary>
            public int fenceStatus { get; set; }
        }

        /// <summary>
        /// Parking span: startTime is when parking began and endTime when driving resumed.
        /// </summary>
        public class DY_ParkRecordDto
        {
            /// <summary>
            /// 机构名称
            /// </summary>
            public string fullName { get; set; }

            /// <summary>
            /// 纬度
            /// </summary>
            public double lat { get; set; }

            /// <summary>
            /// 经度
            /// </summary>
            public double lon { get; set; }

            /// <summary>
            /// 偏转后的纬度
            /// </summary>
            public double earthLat { get; set; }

            /// <summary>
            /// 偏转后的经度
            /// </summary>
            public double earthLon { get; set; }

            /// <summary>
            /// 停车时间
            /// </summary>
            public long startTime { get; set; }

            /// <summary>
            /// 开始行驶
            /// </summary>
            public long endTime { get; set; }

            /// <summary>
            /// 停车时长
            /// </summary>
            public string duration { get; set; }

            /// <summary>
            /// 停车时长，秒
            /// </summary>
            public double second { get; set; }
        }


        /// <summary>
        /// Alarm record; the constructor sets macName to an empty string, so it is never null
        /// unless assigned.
        /// </summary>
        public class DY_AlarmDto
        {
            public DY_AlarmDto()
            {
                macName = "";
            }
            /// <summary>
            /// 报警ID，唯一
            /// </summary>
            public string alarmid { get; set; }

            /// <summary>
            /// 设备ID
            /// </summary>
            public string objectid { get; set; }

            /// <summary>
            /// 设备MacId
            /// </summary>
            public string macid { get; set; }

            /// <summary>
            /// 设备所属的机构名称
            /// </summary>
            public string fullName { get; set; }

            public string macName { get; set; }

            public long alarmime { get; set; }

            public long addtime { get; set; }

            /// <summary>
            /// speed需要除以10，单位公里
            /// </summary>
            public string speed { get; set; }

            public double lat { get; set; }

            public double lon { get; set; }

            /// <summary>
            /// 方向
            /// </summary>
            public int dir { get; set; }

            public string describe { get; set; }

            public int status { get; set; }

            /// <summary>
            /// 报警类型
            /// </summary>
            public int alarmType { get; set; }

            /// <summary>
            /// 报警类型分类
            /// </summary>
            public int classify { get; set; }
        }

        /// <summary>
        /// Track point; earthLat and earthLon hold the converted position beside the raw lat and
        /// lon.
        /// </summary>
        public class DY_PlaybackDto
        {
            public double lat { get; set; }

            public double lon { get; set; }

            public long gpstime { get; set; }

            public double speed { get; set; }

            public double dir { get; set; }

            public int signal { get; set; }

            public string device_status { get; set; }

            public string device_values { get; set; }

            public string device_event { get; set; }

            public double earthLat { get; set; }

            public double earthLon { get; set; }
        }
        /// <summary>
        /// Track point like DY_PlaybackDto with macid added, for mixing points from several
        /// devices.
        /// </summary>
        public class DY_PlaybackTwoDto
        {
            /// <summary>
            /// 设备的MacId
            /// </summary>
            public string macid { get; set; }

            public double lat { get; set; }

            public double lon { get; set; }

            public long gpstime { get; set; }

            public double speed { get; set; }

            public double dir { get; set; }

            public int signal { get; set; }

            public string device_status { get; set; }

            public string device_values { get; set; }

            public string device_event { get; set; }

            public double earthLat { get; set; }

            public double earthLon { get; set; }
        }
        /// <summary>
        /// 查询分享权限设备列表
        /// </summary>
        public class DY_LocationOutputDto
        {
            public DY_LocationOutputDto()
            {
                rows = new List<DY_LocationDto>();
            }
            /// <summary>
            /// 直属设备数量
            /// </summary>
            public int directlyCount { get; set; }

            /// <summary>
            /// 跟随设备数量
            /// </summary>
            public int followCount { get; set; }

            /// <summary>
            /// 授权设备数量
            /// </summary>
            public int authorizeCount { get; set; }

            public List<DY_LocationDto> rows { get; set; }
        }
        /// <summary>
        /// 查询分享权限设备列表
        /// </summary>
        public class DY_LocationDto
        {
            /// <summary>
            /// GpsExtData starts empty so converted coordinates can be added to it directly.
            /// </summary>
            public DY_LocationDto()
            {
                GpsExtData = new Dictionary<string, string>();
            }
            /// <summary>
            /// 为MacId
            /// </summary>
            public string objectid { get; set; }

            public string macid { get; set; }

            public string fullName { get; set; }

            public string platenumber { get; set; }

            public long blockdate { get; set; }

            public string icon { get; set; }

            /// <summary>
            /// 服务器接收时间
            /// </summary>
            public long server_time { get; set; }

            /// <summary>
            /// 设备数据更新时间
            /// </summary>
            public long updtime { get; set; }

            public long gpstime { get; set; }

            /// <summary>
            /// speed is a string; the raw value is divided by 10, as the device_values note says.
            /// </summary>
            public string speed { get; set; }

            /// <summary>
            /// 爆表已转换为地图坐标
            /// </summary>
            public double lat { get; set; }

            /// <summary>
            /// 爆表已转换为地图坐标
            /// </summary>
            public double lon { get; set; }

            public int signal { get; set; }

            public long hearttime { get; set; }

            public double dir { get; set; }

            public string macName { get; set; }

            /// <summary>
            /// mqtt通信不使用记录同Fencecontian
            /// </summary>
            public string describe { get; set; }

            public string groupid { get; set; }

            public string sim { get; set; }

            /// <summary>
            /// acc开关状态
            /// </summary>
            public string device_status { get; set; }

            /// <summary>
            /// 速度单位换算值/10，空调状态4096开启1关闭,油量/100
            /// </summary>
            public string device_values { get; set; }

            /// <summary>
            /// 计算时为单位米
            /// </summary>
            public double todayMil { get; set; }

            public Dictionary<string, string> exData { get; set; }

            /// <summary>
            /// GPS偏转后的坐标
            /// </summary>
            public Dictionary<string, string> GpsExtData { get; set; }
        }
    }
}
