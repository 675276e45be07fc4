/*
 * Removes one package, matched by its id, from a payment-management record. It does this by
 * rebuilding the record's package list without that package and saving the record, returning 200
 * when the commit affects rows and 500 otherwise.
 */
using Raldatro.GpsModel.VerifyMessage;
using Raldatro.LocationService.Dtos;
using ErrEnumDto = Raldatro.LocationService.Dtos.ErrEnumDto;
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.Drivering
{
    /// <summary>
    /// 删除套餐配置
    /// </summary>
    public class PackageConfigDelBll
    {
        /// <summary>
        /// 删除套餐配置
        /// </summary>
        /// <param name="goodsId">付费方式id</param>
        /// <param name="packageid">套餐的id</param>
        /// <returns></returns>
        public ErrEnumDto.ApiErrDto PackageConfigDel(Guid goodsId,Guid packageid)
        {
            var db = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var query = db.CreatePaymentManage();
            // The record is found with a filtered query rather than Load, and a missing record
            // returns 500.
            var model = query.Query().Where(c => c.Id == goodsId).FirstOrDefault();
            if (model == null)
            {
                return (ErrEnumDto.ApiErrDto)500;
            }

            // A record with no packages also returns 500, so nothing is saved.
            if (model.Packages.Count==0)
            {
                return (ErrEnumDto.ApiErrDto)500;
            }
            // Each package whose Id differs from packageid is kept and all matches are dropped.
            // For example, A, B, C with packageid B leaves A, C. If nothing matches, the record is
            // still updated with an unchanged list.
            var update = new List<PaymentManage.PayPackage>();
            foreach (var item in model.Packages)
            {
                if (item.Id== packageid)
                {
                    continue;
                }
                update.Add(item);
            }
            // The list is replaced as a whole rather than edited inside the loop that enumerates
            // model.Packages.
            model.Packages = update;
            query.Update(model);
            return db.GetUnitOfWork().Commit() > 0 ? (ErrEnumDto.ApiErrDto)200 : (ErrEnumDto.ApiErrDto)500;
        }

    }
}
