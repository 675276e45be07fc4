/*
 * Deletes one payment-management record by id and commits. An unknown id returns 500 without
 * deleting anything; otherwise the result is 200 when the commit affects rows and 500 when it does
 * not.
 */
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos;
using ErrEnumDto = Raldatro.LocationService.Dtos.ErrEnumDto;
using System;
using System.Linq;
using Raldatro.GpsModel.VerifyMessage;

namespace Raldatro.GpsBasicsBll.Drivering
{
    /// <summary>
    /// 删除付费机型
    /// </summary>
    public class PaymentModelDelBll
    {
        /// <summary>
        /// 删除付费机型
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ErrEnumDto.ApiErrDto PaymentModelDel(Guid id)
        {
            var db = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var query = db.CreatePaymentManage();
            // Load gives the instance that is later passed to Delete, and a null result stops the
            // method with 500.
            var model = query.Load(id);
            if (model==null)
            {
                return (ErrEnumDto.ApiErrDto)500;
            }
            var Payment= query.Query().Where(o => o.Id == id).FirstOrDefault();
            query.Delete(model);
            return db.GetUnitOfWork().Commit() > 0 ? (ErrEnumDto.ApiErrDto)200 : (ErrEnumDto.ApiErrDto)500;
        }
    }
}
