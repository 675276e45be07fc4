/*
 * Describes a shared location by a string id, an int duration and a long add time.
 */
namespace Raldatro.LocationService.Dtos.WeiXinDtos
{
    public class GetShareLocationDto
    {
        public string Id { get; set; }
        /// <summary>
        /// 持续时间
        /// </summary>
        public int Duration { set; get; }
        /// <summary>
        /// 添加时间
        /// </summary>
        public long AddTime { get; set; }
    }
}
