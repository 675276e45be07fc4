
namespace Raldatro.GpsModel.Payments
{
    /// <summary>
    /// GPS商品信息
    /// </summary>
    public class CommodityInfo
    {
        /// <summary>
        /// 商品Id
        /// </summary>
        public string Id { get; set; }
    }
}
