using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel.States
{
    /// <summary>
    /// 应用层报警配置参数，存在数据库里面
    /// </summary>
    public class GpsUserPushConfig
    {
        /// <summary>
        /// Every list starts empty and every switch starts at 0, so a config loaded with no stored
        /// settings reads as "nothing configured" and not as null.
        /// </summary>
        public GpsUserPushConfig()
        {
            TelPushTypes = new List<byte>();
            // Zero pushes sent so far; explicit here although int already defaults to 0.
            TelPushCount = 0;
            FamilyNumberList = new List<FamilyNumberList>();
            QuietTime = new List<EquipmentQuietTime>();
            WhiteList = new List<WhiteList>();
            // AlarmSwitch and BeepSwitch are nullable, yet a new config sets them to 0, so null
            // only appears when a stored record leaves them empty.
            AlarmSwitch = 0;
            BeepSwitch = 0;
            FVoice = new List<int>();
            FVoiceSwitch = 0;
        }
        /// <summary>
        /// 设备MACID
        /// </summary>
        public string Macid { get; set; }

        /// <summary>
        /// 手机推送号码
        /// </summary>
        public string PushTel { get; set; }

        /// <summary>
        /// 推送次数
        /// </summary>
        public int TelPushCount { get; set; }

        /// <summary>
        /// 电话推送报警类型
        /// </summary>
        public List<byte> TelPushTypes { get; set; }

        /// <summary>
        /// 防拆警号码
        /// </summary>
        public string DefencePhone { get; set; }
        /// <summary>
        /// 家庭号码
        /// </summary>
        public List<FamilyNumberList> FamilyNumberList { get; set; }
        /// <summary>
        /// 安静时间
        /// </summary>
        public List<EquipmentQuietTime> QuietTime { get; set; }
        /// <summary>
        /// 白名单
        /// </summary>
        public List<WhiteList> WhiteList { get; set; }
        /// <summary>
        /// 下发指令是否闪灯响铃
        /// 1->应答都短信响铃
        /// 0->默认不设置
        /// </summary>
        public int? AlarmSwitch { get; set; }
        /// <summary>
        /// 警告模式 
        /// 1->短音
        /// 2->长音
        /// </summary>
        public int? BeepSwitch { get; set; }
        /// <summary>
        /// 防消失Id列表
        /// </summary>
        public List<int> FVoice { get; set; }
        /// <summary>
        /// 防消失开关
        /// </summary>
        public int FVoiceSwitch { get; set; }
    }
    /// <summary>
    /// 白名单
    /// </summary>
    public class WhiteList
    {
        /// <summary>
        /// Each entry gets a fresh Guid when created, so entries with the same name and number
        /// still stay distinct and can be told apart for edit or delete.
        /// </summary>
        public WhiteList()
        {
            Id = Guid.NewGuid();
        }
        /// <summary>
        /// Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 电话
        /// </summary>
        public string Tel { get; set; }
    }
    /// <summary>
    /// 安静时间段
    /// </summary>
    public class EquipmentQuietTime
    {
        /// <summary>
        /// Fresh Guid per quiet period, so two periods with the same times stay separate entries.
        /// </summary>
        public EquipmentQuietTime()
        {
            Id = Guid.NewGuid();
        }
        /// <summary>
        /// Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        public int BeginTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public int EndTime { get; set; }
        /// <summary>
        /// 星期
        /// </summary>
        public int WeekRepeat { get; set; }
        /// <summary>
        /// 开关(0：关闭，1：开启)
        /// </summary>
        public int Onoff { get; set; }
        /// <summary>
        /// 格式化安静时间戳
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static string QuietTimeFormat(int time)
        {
            // Time is packed as hours*100 + minutes: 2230 gives 22 and 30, printed "22:30".
            var timeInt = time / 100;
            // The remainder is the minutes part. It is not zero-padded, so 905 prints as "9:5".
            var secInt = time - timeInt * 100;
            // Negative input gives negative parts, because integer division truncates toward zero:
            // -130 prints as "-1:-30".
            return string.Format("{0}:{1}", timeInt, secInt);
        }
    }
    /// <summary>
    /// 家庭号码
    /// </summary>
    public class FamilyNumberList
    {
        /// <summary>
        /// Fresh Guid per family number, so duplicate names or numbers remain distinct entries.
        /// </summary>
        public FamilyNumberList()
        {
            Id = Guid.NewGuid();
        }
        /// <summary>
        /// Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 电话
        /// </summary>
        public string Tel { get; set; }
    }
}
