/*
 * Registers history records (GpsMonitor, EquipmentWorkLog, GpsStateRecords, GpsTrip and
 * GpsVehicleLog) in one Mongo-backed context, mixing string and Guid keys.
 */
using System;
using System.Linq.Expressions;
using Raldatro.Framework.Data;
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Tracks;
using Raldatro.GpsModel.Trip;
using Raldatro.GpsModel.Enterprise;

namespace Raldatro.LocationService.Repositories
{
    class MongoHisMapping : MongoContext
    {

        public MongoHisMapping()
        {
            this.Add<GpsMonitor, string>(row => row.Id);

            // Work logs are indexed by Macid and Addtime, serving lookups per device and by time.
            this.Add<EquipmentWorkLog, Guid>(row => row.Id)
                .SetIndex(row => row.Macid)
                .SetIndex(row => row.Addtime);

            this.Add<GpsStateRecords, string>(row => row.Id);
            // Trips get an index on etime with the flag set to true, plus one compound index over
            // macid, btime and etime for lookups by device and time range.
            this.Add<GpsTrip, Guid>(row => row.Id)
                .SetIndex(true, row => row.etime)
                .SetIndex(row => row.macid, row => row.btime, row => row.etime);

            this.Add<GpsVehicleLog, Guid>(row => row.Id)
                .SetIndex(row => row.Macid);
        }

    }

}
