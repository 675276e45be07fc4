/*
 * Registers SIMInfo keyed by Guid Id, with SortId indexed and both ICCID and SimCard passed to
 * SetUnique rather than SetIndex.
 */
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel.SIM;
using System;

namespace Raldatro.LocationService.Repositories.SIM
{
    class SIMMapping : MongoContext
    {
        public SIMMapping()
        {
            this.Add<SIMInfo, Guid>(c => c.Id)
                .SetIndex(o => o.SortId)
                .SetUnique(o => o.ICCID)
                .SetUnique(o => o.SimCard);
        }
    }

}
