/*
 * Registers GpsCellLatLng records keyed by a long Id in a Mongo-backed context, with no secondary
 * indexes.
 */
using System.Linq.Expressions;
using Raldatro.Framework.Repositories;
using Raldatro.LocationExpand.Model;

namespace Raldatro.LocationService.Repositories
{
    class MongoLBSMapping : MongoContext
    {
        public MongoLBSMapping()
        {
            this.Add<GpsCellLatLng, long>(row => row.Id);
        }

    }

}
