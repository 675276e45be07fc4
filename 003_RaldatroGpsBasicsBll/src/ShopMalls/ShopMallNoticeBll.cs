/*
 * Fetches the notice count for an id from the mall service and reads the response body as an int.
 */
using System;

namespace Raldatro.GpsBasicsBll.ShopMalls
{
    public class ShopMallNoticeBll
    {
        /// <summary>
        /// 获取公告的数量
        /// </summary>
        /// <returns></returns>
        public int GetNoticeCount(Guid id)
        {
            var service = new RequestService();
            return service.GetRequestService<int>(string.Format("/Api/Notice/{0}", id));
        }
    }
}
