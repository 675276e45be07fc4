using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.GpsBasicsBll.ShopMalls
{
    /// <summary>
    /// Shopmall CRUD
    /// </summary>
    public class ShopMallShopBLL
    {
        /// <summary>
        /// create or update shops...
        /// </summary>
        /// <param name="shopIds"></param>
        /// <returns></returns>
        public bool ResetShop(Guid[] shopIds)
        {
            var service = new RequestService();
            // Sends the whole id array as a JSON body, and the response body is parsed as a bool.
            return service.PostRequestService<bool>("/Api/Shop/Post", shopIds.ToJson());
        }

        /// <summary>
        /// 删除商铺
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public bool Delete(Guid shopId)
        {
            var service = new RequestService();
            // The single Guid is serialized to JSON on its own as the body.
            return service.PostRequestService<bool>("/Api/Shop/Delete", shopId.ToJson());
        }
    }
}
