
namespace Raldatro.LocationExpand.Model
{
    /// <summary>
    /// 基站位置
    /// </summary>
    public class GpsCellLatLng
    {
        /// <summary>
        /// 基站键
        /// </summary>
        public long Id { get; set; }
    }
}
