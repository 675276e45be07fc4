/*
 * Fetches the sale details of one mall ware through a signed GET.
 */
using Raldatro.LocationService.Dtos.ShopMalls;
using System;

namespace Raldatro.GpsBasicsBll.ShopMalls
{
    public class ShopMallWareBll
    {
        /// <summary>
        /// 商城商品出售
        /// </summary>
        /// <param name="wareId"></param>
        /// <param name="userid"></param>
        /// <returns></returns>
        public SaleWareModelDto GetSaleWare(int wareId, Guid userid)
        {
            var service = new RequestService();
            // The userid argument is sent as the shopId query parameter.
            return service.GetRequestService<SaleWareModelDto>(string.Format("/Api/Ware/{0}?shopId={1}", wareId, userid));
        }
    }
}
