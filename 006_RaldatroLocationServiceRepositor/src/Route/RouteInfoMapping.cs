/*
 * Registers GpsRouteLine with a UserId index and GpsCarBindRouteLine with MacId and RouteId
 * indexes, both keyed by Guid Id and set up in the constructor.
 */
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel.Route;
using System;

namespace Raldatro.LocationService.Repositories.Route
{
    class RouteInfoMapping : MongoContext
    {
        public RouteInfoMapping()
        {
            //路线
            this.Add<GpsRouteLine, Guid>(row => row.Id)
                .SetIndex(row => row.UserId);

            //绑定路线
            this.Add<GpsCarBindRouteLine, Guid>(row => row.Id)
                .SetIndex(row => row.MacId)
                .SetIndex(row => row.RouteId);
        }
    }
}
