namespace Raldatro.LocationService.Dtos.DraveNexDtos
{
    /// <summary>
    /// Activation state and numeric activation timestamp.
    /// </summary>
    public class QueryQRCodeInfoDto
    {
        /// <summary>
        /// 激活状态
        /// </summary>
        public int State { get; set; }

        /// <summary>
        /// 激活时间
        /// </summary>
        public long ActivationTime { get; set; }
    }
}
