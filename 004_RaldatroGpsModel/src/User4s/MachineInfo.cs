
namespace Raldatro.GpsModel.User4s
{
    /// <summary>
    /// 机械与机主信息(机械档案的一部分)
    /// </summary>
    public class MachineInfo
    {
        /// <summary>
        /// 机械类型
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// 品牌
        /// </summary>
        public string Brand { get; set; }
        /// <summary>
        /// 型号
        /// </summary>
        public string Models { get; set; }
        /// <summary>
        /// 颜色
        /// </summary>
        public string Colour { get; set; }
        /// <summary>
        /// 吨位
        /// </summary>
        public string Tonnage { get; set; }
        /// <summary>
        /// 发动机号
        /// </summary>
        public string EngineNum { get; set; }
        /// <summary>
        /// 机主姓名
        /// </summary>
        public string OwnerName { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public bool Gender { get; set; }
        /// <summary>
        /// 身份证号
        /// </summary>
        public string IDNumber { get; set; }
        /// <summary>
        /// 机主电话
        /// </summary>
        public string OwnerTel { get; set; }
        /// <summary>
        /// 机主地址
        /// </summary>
        public string OwnerAddress { get; set; }
        /// <summary>
        /// 备用电话
        /// </summary>
        public string StandbyTel { get; set; }
        /// <summary>
        /// 备用地址
        /// </summary>
        public string StandbyAddr { get; set; }
        /// <summary>
        /// 企业编号
        /// </summary>
        public string EnterpriseNum { get; set; }
    }
}
