/*
 * Registers the PaymentsBill and RechargeFail entity types with a Mongo-backed context, keyed by
 * their Id properties, and declares secondary indexes for each.
 */
using Raldatro.GpsModel.Payments;
using Raldatro.Framework.Repositories;
using System;
using System.Linq.Expressions;

namespace Raldatro.LocationService.Repositories
{
    class FinanceMapping : MongoContext
    {

        public FinanceMapping()
        {
            // PaymentsBill uses a string key and is indexed on UserId, AccounOfId and both time
            // fields; RechargeFail uses a Guid key and is indexed only by UserId.
            this.Add<PaymentsBill, string>(row => row.Id)
                .SetIndex(row => row.UserId)
                .SetIndex(row => row.AccounOfId)
                .SetIndex(row => row.AddTime)
                .SetIndex(row => row.EndTime);

            this.Add<RechargeFail, Guid>(row => row.Id)
                .SetIndex(row => row.UserId);
        }

    }

}
