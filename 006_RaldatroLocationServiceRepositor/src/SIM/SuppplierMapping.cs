/*
 * Registers Supplier keyed by Guid Id at construction, with no indexes or table name set.
 */
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel.SIM;
using System;

namespace Raldatro.LocationService.Repositories.SIM
{
    class SuppplierMapping : MongoContext
    {
        public SuppplierMapping()
        {
            //供应商
            this.Add<Supplier, Guid>(o => o.Id);
        }
    }
}
