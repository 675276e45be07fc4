/*
 * Registers two enclosure record types keyed by Guid Id. GpsEnclosureRecords carries a list of
 * user IDs and GpsEnclosureRecord a single Macid, and both pass EnclosureId and Addtime to
 * SetIndex, Addtime with a leading false.
 */
using System;
using Raldatro.Framework.Repositories;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel;

namespace Raldatro.LocationService.Repositories
{
    class EnclosureMapping : MongoContext
    {
        public EnclosureMapping()
        {
            //电子围栏
            Add<GpsEnclosureRecords,Guid>(row=>row.Id).SetIndex(false,row=>row.Addtime).SetIndex(row=>row.EnclosureId).SetIndex(row=>row.EnclosureName).SetIndex(row=>row.UserIdList);
            //电子围栏
            Add<GpsEnclosureRecord, Guid>(row => row.Id).SetIndex(row => row.Macid).SetIndex(false, row => row.Addtime).SetIndex(row => row.EnclosureId);
        }
    }
}
