/*
 * Returns one page of payment-management records whose Model is not an empty string, newest
 * AddTime first. Each record becomes a PaymentModelListDto row, returned together with the pager's
 * total count.
 */
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel.VerifyMessage;
using Raldatro.LocationService.Dtos.DriveringDtos;
using Raldatro.Framework.Repositories;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Drivering
{
    /// <summary>
    /// 获取付费机型列表
    /// </summary>
    public class PaymentModelListBll
    {
        /// <summary>
        /// 获取付费机型列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="limit"></param>
        /// <returns></returns>
        public PaymentModelTableDto PaymentModelList(int page, int limit)
        {
            var db = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var query = db.CreatePaymentManage();
                 
            var reply= query.Query().OrderByDescending(o => o.AddTime).ToList();
            int count = 0;
            // The Model filter is applied before sorting and paging, so count covers only records
            // that pass it. Size(limit) caps the rows returned for the requested page.
            var page1= query.Page().Where(row => row.Model != "").OrderByDescending(row => row.AddTime).Size(limit).GetResult(out count, page);
            var modelLIst=new List<PaymentModelListDto>();
            foreach (var item in page1)
            {
                // Packages is passed through as the stored collection, so each row carries its
                // whole package list, unlike PackageConfigList, which copies selected fields.
                modelLIst.Add(new PaymentModelListDto {Id=item.Id,Model=item.Model,AddTime=item.AddTime,Describe=item.Describe,Packages=item.Packages });
            }

            var pageList = new PaymentModelTableDto { rows = modelLIst, totalCount = count };
            return pageList;
        }
    }
}
