/*
 * Registers PaymentsInfo in a RedisContext keyed by its string Id, with no indexes or table name
 * set.
 */
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel.Payments;

namespace Raldatro.LocationService.Repositories.PersistentCache
{
    class PaymentsInfoMapping : RedisContext
    {
        public PaymentsInfoMapping()
        {
            //订单信息
            this.Add<PaymentsInfo, string>(row => row.Id);


        }
    }
}
