namespace Raldatro.LocationService.Dtos.AppBlue
{
    /// <summary>
    /// 脉冲相关
    /// </summary>
    public class GetHelpDtos
    {
        /// <summary>
        /// 修理站
        /// </summary>
        public string factoryPhone { get; set; }
        /// <summary>
        /// 消防队
        /// </summary>
        public string FirePhone { get; set; }
        /// <summary>
        /// 保安队
        /// </summary>
        public string safetyPhone { get; set; }
        /// <summary>
        /// 监控中心
        /// </summary>
        public string ctel { get; set; }
    }
}
