/*
 * Removes one supplier by id and reports whether the commit changed any row. An empty id, a
 * missing record or any exception all yield false.
 */
using Raldatro.Framework.Log;
using Raldatro.GpsModel.SIM;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.GpsBasicsBll.SIM
{
    /// <summary>
    /// 删除供应商
    /// </summary>
    public class DeleteSupplierBll
    {
        /// <summary>
        /// 删除供应商
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteSupplier(Guid id)
        {
            if (id == Guid.Empty)  return false;
            try
            {
                var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var res = factory.CreateSupplier();
                var supplier = res.Load(id);
                // A null Load result means there is nothing to delete, so no commit is attempted.
                if (supplier == null)  return false;
                res.Delete(supplier);
                // Delete only stages the removal. The commit writes it and returns the
                // affected-row count that decides the result.
                return factory.GetUnitOfWork().Commit() > 0;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.ToString(), null);
                return false;
            }
        }
    }
}
