namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// 获取设备列表
    /// </summary>
    public class GetMachineListDto
    {
        /// <summary>
        /// 设备Id
        /// </summary>
        public string Macid { get; set; }

        /// <summary>
        /// 半径
        /// </summary>
        public int Radius { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }
    }
}
