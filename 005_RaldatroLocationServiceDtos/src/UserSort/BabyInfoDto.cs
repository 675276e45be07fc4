using System;

namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// Gender is an int here but a string in BabyListDto, so converting between the two needs a
    /// mapping.
    /// </summary>
    public class BabyInfoDto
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
        public int Gender { get; set; }
        /// <summary>
        /// 设备号
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 车机运营商sim卡号
        /// </summary>
        public string SIM { get; set; }
        /// <summary>
        /// 体重
        /// </summary>
        public double Weight { get; set; }
        /// <summary>
        /// 身高
        /// </summary>
        public double Height { get; set; }
        /// <summary>
        /// 儿童卡终端类型*儿童卡车机类型
        /// </summary>
        public string VehicleType { get; set; }
    }
}
