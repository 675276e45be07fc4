/*
 * Returns every package of one payment-management record as a table DTO, sorted by Sort ascending.
 * Each package is copied field by field into a new PayPackage.
 */
using Raldatro.GpsModel.VerifyMessage;
using Raldatro.LocationService.Dtos;
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.Drivering
{
    /// <summary>
    /// 获取套餐配置列表
    /// </summary>
    public class PackageConfigListBll
    {
        /// <summary>
        /// 获取套餐配置列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="limit"></param>
        /// <returns></returns>
        public PaymentManage.PackageConfigTableDto PackageConfigList(Guid id, int page, int limit)
        {
            var db = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var query = db.CreatePaymentManage();
            var model= query.Query().Where(c => c.Id == id).FirstOrDefault();
            // An unknown id yields an empty default table DTO rather than null.
            if (model==null)
            {
                return new PaymentManage.PackageConfigTableDto();
            }
            var reply = new List<PaymentManage.PayPackage>();
            foreach (var item in model.Packages)
            {
                // Only Id, PackageName, Price, Service and Sort are copied, so any other field of
                // the stored package keeps its default in the reply.
                reply.Add(new PaymentManage.PayPackage { Id = item.Id, PackageName = item.PackageName, Price = item.Price, Service = item.Service, Sort = item.Sort });
            }
            // totalCount is the full package count, so three stored packages give three rows and
            // totalCount 3.
            var fage = new PaymentManage.PackageConfigTableDto { rows= reply.OrderBy(o => o.Sort).ToList(), totalCount= reply.Count() };
            return fage;
        }
    }
}
