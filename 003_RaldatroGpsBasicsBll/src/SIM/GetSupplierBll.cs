/*
 * Fetches one supplier by id and maps it to a SuppplierDto, with GatewayPort converted to a
 * string. An empty id, no matching row or an exception each return null.
 */
using Raldatro.Framework.Data;
using Raldatro.Framework.Log;
using Raldatro.GpsModel.SIM;
using Raldatro.LocationService.Dtos.SIMDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.SIM

{
    /// <summary>
    /// 获取某个供应商
    /// </summary>
    public class GetSupplierBll
    {
        /// <summary>
        /// 获取某个供应商
        /// </summary>
        /// <param name="id">参数</param>
        /// <returns></returns>
        public SuppplierDto GetSupplier(Guid id)
        {
            if (id == Guid.Empty) return null;
            try
            {
                var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var res = factory.CreateSupplier();

                // This uses a query with FirstOrDefault rather than Load, so a missing id yields
                // null instead of depending on Load's behaviour.
                Supplier supplier = res.Query().FirstOrDefault(row => row.Id == id);
                if (supplier == null) return null;
                var supplierResult = new SuppplierDto();
                DataMapper datamapping = new DataMapper(false);
                datamapping.Copy(supplier, supplierResult);
                // GatewayPort is assigned as a string after the copy, matching what
                // GetSupplierList does for each row.
                supplierResult.GatewayPort = supplier.GatewayPort.ToString();
                return supplierResult;
            }
            catch (Exception ex)
            {
                // Errors are logged, and the caller sees the same null as for a missing supplier.
                Logger.Error(ex.ToString(), null);
                return null;
            }
        }
    }
}
