/*
 * Returns every supplier as a SuppplierDto, with no filtering, ordering or paging, and each
 * GatewayPort turned into a string. No suppliers gives an empty list, while an exception is logged
 * and gives null.
 */
using Raldatro.Framework.Data;
using Raldatro.Framework.Log;
using Raldatro.GpsModel.SIM;
using Raldatro.LocationService.Dtos.SIMDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.SIM
{
    /// <summary>
    /// 获取供应商列表
    /// </summary>
    public class GetSupplierListBll
    {
        /// <summary>
        /// 获取供应商列表
        /// </summary>
        /// <returns></returns>
        public List<SuppplierDto> GetSupplierList()
        {
            try
            {
                var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var res = factory.CreateSupplier();
                // The whole supplier table is read into memory before any mapping starts.
                var supplierlist = res.Query().ToList();
                var supplierListResult = new List<SuppplierDto>();
                foreach (var item in supplierlist)
                {
                    DataMapper datamapping = new DataMapper(false);
                    var supplierResult = new SuppplierDto();
                    datamapping.Copy(item, supplierResult);
                    // The port is rewritten as a string after the field copy, the same way
                    // GetSupplier builds its single DTO.
                    supplierResult.GatewayPort = item.GatewayPort.ToString();
                    supplierListResult.Add(supplierResult);
                }
                return supplierListResult;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.ToString(), null);
                return null;
            }
        }
    }
}
