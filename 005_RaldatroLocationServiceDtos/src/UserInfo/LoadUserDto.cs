using Raldatro.FastTransaction.Data;
using System;
namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// Full device and user record. The time fields are non-nullable DateTime, so missing ones
    /// arrive as DateTime.MinValue rather than null.
    /// </summary>
    public class LoadUserDto
    {
        /// <summary>
        /// 名称
        /// </summary>
        public String user_name { get; set; }
        /// <summary>
        /// 系统时
        /// </summary>
        public DateTime sys_time { get; set; }
        /// <summary>
        /// GPS数据时间
        /// </summary>
        public DateTime datetime { get; set; }
        /// <summary>
        /// 心跳时间
        /// </summary>
        public DateTime heart_time { get; set; }
        /// <summary>
        /// 速度
        /// </summary>
        public Double sudu { get; set; }
        /// <summary>
        /// Status, creation and other dates here are strings, not parsed values.
        /// </summary>
        public String status { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public String create_time { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public String remark { get; set; }
        /// <summary>
        /// 启用时间
        /// </summary>
        public String use_time { get; set; }
        /// <summary>
        /// 出厂时间
        /// </summary>
        public string factory_date { get; set; }
        /// <summary>
        /// A separate phone field from phone and phone_num elsewhere; which one a caller fills
        /// depends on the producer.
        /// </summary>
        public String tel { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public String sex { get; set; }
        /// <summary>
        /// SIM卡编号 
        /// </summary>
        public string sim_id { get; set; }
        /// <summary>
        /// 手机号
        /// </summary>
        public string phone { get; set; }
        /// <summary>
        /// 标识
        /// </summary>
        public Guid user_id { get; set; }
        /// <summary>
        /// 等级
        /// </summary>
        public int grade { get; set; }
        /// <summary>
        /// 销售类型
        /// </summary>
        public int sale_type { get; set; }
        /// <summary>
        /// 业务标志
        /// </summary>
        public string service_flag { get; set; }
        /// <summary>
        /// 安装类型
        /// </summary>
        public string product_type { get; set; }
        /// <summary>
        /// 对象图标
        /// </summary>
        public string iconType { get; set; }
        /// <summary>
        /// 到期时间24位字符串形式
        /// </summary>
        public string out_time { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public double jingdu { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public double weidu { get; set; }
        /// <summary>
        ///  方向
        /// </summary>
        public string su { get; set; }
        /// <summary>
        /// 对象拥有者标识
        /// </summary>
        public string owner { get; set; }
        /// <summary>
        /// Holds a combined position string next to the numeric jingdu and weidu; the two forms are
        /// not kept in step by this type.
        /// </summary>
        public string jingwei { get; set; }
        /// <summary>
        /// Defaults to 0 when not set.
        /// </summary>
        public int alarm { get; set; }
        /// <summary>
        /// 设备备注
        /// </summary>
        public string deviceRemark { get; set; }
        /// <summary>
        /// 报警油量
        /// </summary>
        public string alarmFuel { get; set; }
        /// <summary>
        /// 百公里耗油
        /// </summary>
        public string fuelPerHKM { get; set; }
        /// <summary>
        /// 油箱容积
        /// </summary>
        public string fuelSize { get; set; }
        /// <summary>
        /// 油量校准(满油)
        /// </summary>
        public string maxFuelV { get; set; }
        /// <summary>
        /// 油量校准(零油)
        /// </summary>
        public string minFuelV { get; set; }
        /// <summary>
        /// 终端版本
        /// </summary>
        public string macVersion { get; set; }
        /// <summary>
        /// 油箱总高度
        /// </summary>
        public string FuelTotalHeight { get; set; }
        /// <summary>
        /// 车身颜色
        /// </summary>
        public string carColor { get; set; }

        /// <summary>
        /// 是什么设备、视频平台
        /// </summary>
        public string VideoConfig { get; set; }

        /// <summary>
        /// 设备温度高温报警
        /// </summary>
        public double HighTempAlarm { get; set; }

        /// <summary>
        /// 设备温度低温报警
        /// </summary>
        public double LowTempAlarm { get; set; }
        /// <summary>
        /// 激活码（校验终端从平台申请的授权码的安全性）
        /// </summary>
        public string ActivationCode { set; get; }
        /// <summary>
        /// 保险公司
        /// </summary>
        public string InsuranceCompany { set; get; }
        /// <summary>
        /// 保险电话
        /// </summary>
        public string InsuranceTel { set; get; }
        /// <summary>
        /// 紧急救助电话
        /// </summary>
        public string PoliceTel { set; get; }
        /// <summary>
        /// 急救电话
        /// </summary>
        public string AmbulanceTel { get; set; }
        /// <summary>
        /// 紧急联系人
        /// </summary>
        public string EmergencyContact { get; set; }
        /// <summary>
        /// 紧急联系人电话
        /// </summary>
        public string EmergencyContactTel { get; set; }
        /// <summary>
        /// 厂商代码
        /// </summary>
        public string VendorCode { get; set; }
        /// <summary>
        /// 车主证件号码
        /// </summary>
        public string OwnerId { get; set; }
        /// <summary>
        /// 车牌颜色
        /// </summary>
        public int PColour { get; set; }
        /// <summary>
        /// 终端类型
        /// </summary>
        public string TerminalType { set; get; }
        /// <summary>
        /// 终端编号
        /// </summary>
        public string DeviceCode { set; get; }
        /// <summary>
        /// 区域限速时长（单位：分钟）
        /// </summary>
        public double SpeedDuration { set; get; }
    }
}
