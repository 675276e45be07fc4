/*
 * Registers DelayPlaceOrder keyed by its string Id, with no SetUnique or SetIndex calls.
 */
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel.WeiXin;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.LocationService.Repositories
{
    public class DelayPlaceOrderMapping : MongoContext
    {
        public DelayPlaceOrderMapping()
        {
            Add<DelayPlaceOrder, string>(row => row.Id);
        }
    }
}
