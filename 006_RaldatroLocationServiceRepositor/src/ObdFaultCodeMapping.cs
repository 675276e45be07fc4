/*
 * Registers ObdFaultCode records keyed by an int Id in a Mongo-backed context, with no secondary
 * indexes.
 */
using System.Linq.Expressions;
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel.States;

namespace Raldatro.LocationService.Repositories
{
    class ObdFaultCodeMapping : MongoContext
    {
        public ObdFaultCodeMapping()
        {
            this.Add<ObdFaultCode, int>(row => row.Id);
        }

    }

}
