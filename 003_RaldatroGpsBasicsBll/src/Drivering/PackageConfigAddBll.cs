/*
 * Appends one package to the package list of an existing payment-management record and saves it
 * through the repository factory's unit of work. It returns 200 when the commit changes at least
 * one row and 500 otherwise.
 */
using Raldatro.GpsModel.VerifyMessage;
using Raldatro.LocationService.Dtos;
using ErrEnumDto = Raldatro.LocationService.Dtos.ErrEnumDto;
using System;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.Drivering
{
    /// <summary>
    /// 新增套餐配置
    /// </summary>
    public class PackageConfigAddBll
    {
        /// <summary>
        /// 新增套餐配置
        /// </summary>
        /// <param name="id">付费方式id</param>
        /// <param name="data">套餐数据</param>
        /// <returns></returns>
        public ErrEnumDto.ApiErrDto PackageConfigAdd(Guid id, PaymentManage.PayPackage data)
        {
            var db = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var query = db.CreatePaymentManage();
            // The record is loaded by id, and an unknown id returns 500 before anything is mapped
            // or saved.
            var model = query.Load(id);
            if (model == null)
            {
                return (ErrEnumDto.ApiErrDto)500;
            }
            // The appended entry is the result of FastMapper.Map, not the incoming data object
            // itself.
            var update=Framework.Data.FastMapper.Map<PaymentManage.PayPackage>(data);
            model.Packages.Add(update);
            query.Update(model);
            // Commit returns a count: any positive count maps to 200, and zero or less maps to
            // 500.
            return db.GetUnitOfWork().Commit() > 0 ? (ErrEnumDto.ApiErrDto)200 : (ErrEnumDto.ApiErrDto)500;
        }

    }
}
