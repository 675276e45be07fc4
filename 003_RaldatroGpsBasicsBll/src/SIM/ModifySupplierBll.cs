using Raldatro.Framework.Log;
using Raldatro.GpsModel.SIM;
using Raldatro.LocationService.Dtos.SIMDtos;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.GpsBasicsBll.SIM
{
    /// <summary>
    /// Updates an existing supplier; returns false when the Id is not found.
    /// </summary>
    public class ModifySupplierBll
    {
        public bool ModifySupplier(SuppplierDto dto)
        {
            try
            {
                var fatory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var repository = fatory.CreateSupplier();
                var supplier = repository.Load(dto.Id);
                if (supplier == null) return false;

                var mapper = new Framework.Data.DataMapper();
                // All mapped fields, Id included, are copied onto the loaded entity; the port and
                // the supplier type are then read the same way as on insert.
                mapper.Copy(dto, supplier);
                supplier.GatewayPort = string.IsNullOrEmpty(dto.GatewayPort) ? 0 : int.Parse(dto.GatewayPort);
                supplier.SupplierType = InsertSupplierBll.GetSupplier(dto.SupplierType);

                repository.Update(supplier);
                return fatory.GetUnitOfWork().Commit() > 0;
            }
            catch (System.Exception ex)
            {
                Logger.Error(ex.ToString());
                return false;
            }
        }
    }
}
