using Raldatro.GpsModel.States;
using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel
{
    using DescriptionWarnDic = Dictionary<string, HashSet<int>>;

    /// <summary>
    /// GPS_UserSortConfig:用户信息配置
    /// </summary>		
    public class GpsUserSortConfig
    {
        /// <summary>
        /// Sets up every nested config object and list, so callers can read TelPush, SMSPush,
        /// PushConfig, SMPConfig, ShowAlarm and FVoice without null checks. PresetIssue, RestDay
        /// and WorkTime are not initialised and stay null.
        /// </summary>
        public GpsUserSortConfig()
        {
            // UTC time of creation.
            AddTime = DateTime.UtcNow;
            // TelPush and SMSPush are separate instances, so changing one never affects the other.
            TelPush = new InstantPhonePush();
            SMSPush = new InstantPhonePush();
            // Url and MapType stay null, and both push switches default to false.
            PushConfig = new PushDataConfig();
            // Uses the MortgagePointConfig defaults: Open=1, Time=10, AType=3.
            SMPConfig = new MortgagePointConfig();
            // Empty means no alarm types are forced to show.
            ShowAlarm = new List<int>();
            // FVoice is empty and FVoiceSwitch is 0 by default.
            FVoice = new List<int>();
            FVoiceSwitch = 0;
            // Default account time zone is 8, stored as a whole-number offset. AppTimeZone, a
            // double, is separate and is left at 0.
            TimeZone = 8;
        }

        /// <summary>
        /// 用户Id		
        /// </summary>		
        public Guid UserId { get; set; }

        /// <summary>
        /// 当前货币单价（0:GBP 1:CNY 2:USD 4:HKD 5:JPY 6:RON 3:AUD）【左移动到GpsUserSort】
        /// </summary>		
        public double CurrencyUnitPrice { get; set; }

        /// <summary>
        /// 是否验证手机（是否验证的手机必须为2才开启）		
        /// </summary>		
        public bool IsVerifyPhone { get; set; }
        /// <summary>
        /// 是否开启短信		
        /// </summary>		
        public bool IsMessage { get; set; }

        /// <summary>
        /// 接受没开锁的失效用户		
        /// </summary>		
        public string PhoneNumber { get; set; }

        /// <summary>
        /// 是否开启电话功能		
        /// </summary>		
        public bool IsOpenPhone { get; set; }

        /// <summary>
        /// 帐号类型		
        /// </summary>		
        public AccountType AccountType { get; set; }

        /// <summary>
        /// 安全加密0400加密 0超级会员账号加密		
        /// </summary>		
        public NumberPrivate NumberPrivate { get; set; }

        /// <summary>
        /// 选择推送电话		
        /// </summary>		
        public InstantPhonePush TelPush { get; set; }
        /// <summary>
        /// 选择推送的短信		
        /// </summary>		
        public InstantPhonePush SMSPush { get; set; }

        /// <summary>
        /// 最后登陆IP		
        /// </summary>		
        public string Ip { get; set; }

        /// <summary>
        /// 添加时间		
        /// </summary>		
        public DateTime AddTime { get; set; }

        /// <summary>
        /// 推送Id：当前应用用于“财产状态变化推送”，暂时使用此字段		
        /// </summary>
        public string pushid { get; set; }

        /// <summary>
        /// 当前登录的App语言		
        /// </summary>		
        public string LoginAppLang { get; set; }

        /// <summary>
        /// App当前登录时的时区		
        /// </summary>		
        public double AppTimeZone { get; set; }

        /// <summary>
        /// 电子签名（上传PNG图片）		
        /// </summary>		
        public string Autograph { get; set; }

        /// <summary>
        /// 广告外链（推向APP端）【为snap转移进来的字段】
        /// </summary>		
        public string AdvertisementUrl { get; set; }

        /// <summary>
        /// 图片路径【为snap转移进来的字段】		
        /// </summary>		
        public string PicName { get; set; }
        /// <summary>
        /// 救援电话【为snap转移进来的字段】		
        /// </summary>		
        public string RescueTel { get; set; }
        /// <summary>
        /// 预约保险、年检热线电话【为snap转移进来的字段】		
        /// </summary>		
        public string OrderTel { get; set; }
        /// <summary>
        /// 国际电话区号【为snap转移进来的字段】		
        /// </summary>		
        public string AreaCode { get; set; }
        /// <summary>
        /// 账户档案编号【 UUID全球唯一编码 为snap转移进来的字段】	
        /// </summary>		
        public string DossierNumber { get; set; }


        /// <summary>
        /// 抵押点设置信息
        /// </summary>		
        public MortgagePointConfig SMPConfig { get; set; }

        /// <summary>
        /// 数据配置
        /// </summary>		
        public PushDataConfig PushConfig { get; set; }

        /// <summary>
        /// 预设的报警信息语言		
        /// </summary>		
        public Dictionary<IssueEnum, string> PresetIssue { get; set; }

        /// <summary>
        /// “必定”触发将提示消息
        /// *1滑出位置
        /// *2滑入位置
        /// *3低电压
        /// *4断电
        /// *5超速
        /// *7断电
        /// *8撞击
        /// *9震动
        /// *10开锁
        /// *11关锁
        /// *12开门
        /// *13关门
        /// *14断油电
        /// *15补网
        /// *16剪线
        /// *17定制
        /// *18点火
        /// *19熄火
        /// *20急加速
        /// *21急减速
        /// *22拖吊报警(被拖吊)
        /// *23设备脱离(严禁拖吊)
        /// *24设备上传地址与报警地址不符(数据异常)
        /// </summary>		
        public List<int> ShowAlarm { get; set; }

        /// <summary>
        /// 单位账号抬头名称		
        /// </summary>		
        public string SortHead { get; set; }

        /// <summary>
        /// 单位账号首页logo		
        /// </summary>		
        public string SortLogo { get; set; }

        /// <summary>
        /// 车辆报警规则	
        /// </summary>		
        public DescriptionWarnDic RestDay { get; set; }

        /// <summary>
        /// 当前账户所处的时区		
        /// </summary>		
        public int TimeZone { get; set; }

        /// <summary>
        /// 账户工作时间	
        /// </summary>		
        public Dictionary<string, string> WorkTime { get; set; }

        /// <summary>
        /// （电子围栏）围栏报警语音提示rule_id[1,2,9]根据围栏规则开启	
        /// </summary>		
        public List<int> FVoice { get; set; }
        /// <summary>
        /// 电子围栏语音开关		
        /// </summary>		
        public int FVoiceSwitch { get; set; }

        /// <summary>
        /// 门店名称		
        /// </summary>		
        public string StoreName { get; set; }
        /// <summary>
        /// 门店地址	
        /// </summary>		
        public string Address { get; set; }
        /// <summary>
        /// 营业时间	
        /// </summary>		
        public string BusinessHours { get; set; }
        /// <summary>
        /// 销售电话	
        /// </summary>		
        public string SalesPhone { get; set; }
        /// <summary>
        /// 服务续费电话	
        /// </summary>		
        public string RenewPhone { get; set; }
        /// <summary>
        /// 售后电话	
        /// </summary>		
        public string CustomServicePhone { get; set; }
        /// <summary>
        /// 客服微信	
        /// </summary>		
        public string CustomServiceWechat { get; set; }
        /// <summary>
        /// 客服QQ	
        /// </summary>		
        public string CustomServiceQQ { get; set; }
    }

    /// <summary>
    /// 数据推送配置
    /// </summary>
    public class PushDataConfig
    {
        /// <summary>
        /// 推送地址
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// 地图类型
        /// </summary>
        public string MapType { get; set; }

        /// <summary>
        /// 全天推送
        /// </summary>
        public bool AOpen { get; set; }

        /// <summary>
        /// 有状态推送
        /// </summary>
        public bool SOpen { get; set; }
    }

    /// <summary>
    /// 抵押点设置
    /// </summary>
    public class MortgagePointConfig
    {
        /// <summary>
        /// Defaults apply only to newly built instances. Values loaded from storage replace them.
        /// </summary>
        public MortgagePointConfig()
        {
            // 1 means on, per the trailing comment.
            Open = 1;// 默认开启
            // The unit is minutes, per the trailing comment. 10 means ten minutes.
            Time = 10;// 默认10分钟
            AType = 3;
        }
        /// <summary>
        /// 抵押楼盘
        /// </summary>
        public int Open { get; set; }
        /// <summary>
        /// 时间
        /// </summary>
        public int Time { get; set; }
        /// <summary>
        /// 地址类型
        /// </summary>
        public int AType { get; set; }
    }

    /// <summary>
    /// 即时电话/短息推送信息
    /// </summary>		
    public class InstantPhonePush
    {
        /// <summary>
        /// Starts both collections empty. IsOpen stays null until set, which is distinct from
        /// false.
        /// </summary>
        public InstantPhonePush()
        {
            AcceptWarns = new List<int>();
            PhoneList = new Dictionary<string, string>();
        }
        /// <summary>
        /// 当前电话	
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// 多通知人机制	
        /// </summary>
        public Dictionary<string, string> PhoneList { get; set; }
        /// <summary>
        /// 联系人姓名	
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 是否开启(0:未开启；1：开启)	
        /// </summary>
        public bool? IsOpen { get; set; }
        /// <summary>
        /// 是否在限时（开关电话）	
        /// </summary>
        public bool IsLowerOpen { get; set; }
        /// <summary>
        /// 选择报警类型	
        /// </summary>
        public List<int> AcceptWarns { get; set; }

        /// <summary>
        /// 获取扩展数据
        /// </summary>
        /// <param name="key">键</param>
        /// <returns>扩展数据</returns>
        public string GetExtDataInfo(string key)
        {
            string val = "";

            // Reads from PhoneList, which must be non-null. A missing key leaves val as null.
            PhoneList.TryGetValue(key, out val);

            // Returns the raw value, which may be null and is not trimmed.
            return val;
        }

        /// <summary>
        /// 设置扩展数据
        /// </summary>
        /// <param name="key">键</param>
        /// <param name="value">值</param>
        public void SetExtDataInfo(string key, string value)
        {
            // Recreates PhoneList if it was nulled, so adding a contact always succeeds.
            if (PhoneList == null)
            {   //新建扩展字段
                PhoneList = new Dictionary<string, string>();
            }

            // Adds a new key or replaces the existing value.
            PhoneList[key] = value;
        }
    }
}
