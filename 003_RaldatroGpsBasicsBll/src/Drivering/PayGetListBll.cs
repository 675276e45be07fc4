/*
 * Returns one page of payment configurations, newest first by AddTime, as a table object holding
 * that page's rows and a total count; each stored record is copied field by field into a
 * PayListDto before it is returned.
 */
using Raldatro.GpsModel.VerifyMessage;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Dtos.DriveringDtos;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Repositories;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Drivering
{
    /// <summary>
    /// 获取付费方式列表
    /// </summary>
    public class PayGetListBll
    {
        /// <summary>
        /// 获取付费方式列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="limit"></param>
        /// <returns></returns>
        public PayListTableDto PayGetList(int page, int limit)
        {
            var db = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var query = db.CreatePaymentConfig();

            var reply = query.Query().OrderByDescending(o => o.AddTime).ToList();
            int count = 0;
            // The paged query sorts by AddTime descending, takes limit rows for the given page,
            // and writes the total record count into count, which later becomes totalCount.
            var page1 = query.Page().OrderByDescending(row => row.AddTime).Size(limit).GetResult(out count, page);
            var paylist = new List<PayListDto>();
            foreach (var item in page1)
            {
                // The reply leaves PayKey and PrivateKey empty; stored secrets are not returned.
                paylist.Add(new PayListDto
                {
                    Id = item.Id,
                    AppId = item.AppId,
                    PayKey = null,
                    PayType = item.PayType,
                    PrivateKey = null,
                    Annotation = item.Annotation,
                    MerchantsId = item.MerchantsId
                });
            }

            // totalCount comes from the paged query and not from paylist, so it counts all
            // matching records rather than only the rows on this page.
            var pageList = new PayListTableDto { rows = paylist, totalCount = count };
            return pageList;
        }
    }
}
