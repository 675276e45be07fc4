/*
 * Builds a Supplier entity from a SuppplierDto and saves it through the supplier repository, using
 * the commit result as the success flag. Any exception, including a bad port string, is logged and
 * turns into false. GetSupplier turns the DTO's type code into a SupplierType, and
 * ModifySupplierBll uses it too.
 */
using Raldatro.Framework.Log;
using Raldatro.GpsModel.SIM;
using Raldatro.LocationService.Dtos.SIMDtos;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.GpsBasicsBll.SIM
{
    public class InsertSupplierBll
    {
        public bool InsertSupplier(SuppplierDto dto)
        {
            bool result = false;
            try
            {
                IRepositoryFactory fatory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var repository = fatory.CreateSupplier();

                Supplier entity = new Supplier();
                var mapper = new Framework.Data.DataMapper();
                // The DTO's Id is skipped so the new entity's Id is not overwritten by the mapper.
                mapper.AddIgnore<SuppplierDto>(c => c.Id);

                mapper.Copy(dto, entity);
                // An empty or null port becomes 0. Non-numeric text makes int.Parse throw, which
                // the catch turns into false.
                entity.GatewayPort = string.IsNullOrEmpty(dto.GatewayPort) ? 0 : int.Parse(dto.GatewayPort);
                entity.SupplierType = GetSupplier(dto.SupplierType);

                repository.Insert(entity);

                // Success means the commit reported at least one affected row.
                result = fatory.GetUnitOfWork().Commit() > 0;
            }
            catch (System.Exception ex)
            {
                Logger.Error(ex.ToString());
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Only "0" and "1" are recognised. Any other value, including null, keeps the ChinaMobile
        /// default.
        /// </summary>
        internal static SupplierType GetSupplier(string name)
        {
            SupplierType type = SupplierType.ChinaMobile;
            switch (name)
            {
                case "0":
                    type = SupplierType.ChinaMobile;
                    break;
                case "1":
                    type = SupplierType.ChinaUnicom;
                    break;
            }
            return type;
        }
    }
}
