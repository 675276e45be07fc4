/*
 * Registers VehicleDaily at construction with a Guid Id key and indexes on AddTime, VINNumber and
 * UserList, and makes no SetTableName call.
 */
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel.Reports;
using System;

namespace Raldatro.LocationService.Repositories.Reports
{
    class ViolationRecordMapping : MongoContext
    {
        public ViolationRecordMapping()
        {
            //缓冲日报
            this.Add<VehicleDaily, Guid>(o => o.Id)
                .SetIndex(o => o.AddTime)
                .SetIndex(o => o.VINNumber)
                .SetIndex(o => o.UserList);
        }
    }
}
