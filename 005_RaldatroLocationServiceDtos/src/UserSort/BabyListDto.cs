using System;

namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// Gender and the SMS and SOS flags are strings here, while BabyInfoDto holds Gender as an int.
    /// </summary>
    public class BabyListDto
    {
        /// <summary>
        /// Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 名字
        /// </summary>
        public string BabyName { get; set; }
        /// <summary>
        /// 头像
        /// </summary>
        public string BabyPic { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public string Gender { get; set; }
        /// <summary>
        /// 设备号
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 允许短信发送的字数 
        /// </summary>
        public string IsAppSend { get; set; }
        /// <summary>
        /// 允许短信发送
        /// </summary>
        public string SMS { get; set; }
        /// <summary>
        /// 车机运营商sim卡号
        /// </summary>
        public string SIM { get; set; }
        /// <summary>
        /// 支持SOS报警 判断 是否是SOS平台
        /// </summary>
        public string SupportSOS { get; set; }
        /// <summary>
        /// 支持紧急求救报警
        /// </summary>
        public string SOSSMS { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 儿童卡终端类型*儿童卡车机类型
        /// </summary>
        public string VehicleType { get; set; }
    }
}
