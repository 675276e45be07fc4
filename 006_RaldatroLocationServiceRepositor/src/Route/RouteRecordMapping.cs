/*
 * Registers GpsRouteRecord and CarOrderRecords at construction, both keyed by Guid Id, with index
 * setup on UserIds, Name and AlertTime for the first and on six fields for the second.
 */
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel.Route;
using Raldatro.GpsModel.ReportsState;
using System;

namespace Raldatro.LocationService.Repositories.Route
{
    class RouteRecordMapping : MongoContext
    {
        /// <summary>
        /// BillNumber on CarOrderRecords is the only field here passed to SetUnique; the other five
        /// CarOrderRecords fields and all GpsRouteRecord fields only get SetIndex.
        /// </summary>
        public RouteRecordMapping()
        {
            //路线记录
            this.Add<GpsRouteRecord, Guid>(row => row.Id)
                .SetIndex(row => row.UserIds)
                .SetIndex(row => row.Name)
                .SetIndex(row => row.AlertTime);


            //工单上下线表
            this.Add<CarOrderRecords, Guid>(row => row.Id)
                .SetUnique(row => row.BillNumber)
                .SetIndex(row => row.ParentPath)
                .SetIndex(row => row.UserId)
                .SetIndex(row => row.Macid)
                .SetIndex(row => row.FactoryTime)
                .SetIndex(row => row.CustomerName);
        }
    }
}
