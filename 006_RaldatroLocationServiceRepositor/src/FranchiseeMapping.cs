/*
 * Registers Franchisee records keyed by Guid Id, with a spherical geospatial index on Point for
 * location-based queries.
 */
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel.Franchisee;

namespace Raldatro.LocationService.Repositories
{
    class FranchiseeMapping : MongoContext
    {

        public FranchiseeMapping()
        {
            this.Add<Franchisee, System.Guid>(c => c.Id)
                .SetGeoSpatialSpherical(o => o.Point);
        }

    }

}
