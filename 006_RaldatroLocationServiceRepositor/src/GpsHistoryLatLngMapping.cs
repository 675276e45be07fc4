/*
 * Registers GpsHistoryLatLng records keyed by string Id, with the table name taken from the
 * IGetTableName parameter that the context receives in OnInitBefore.
 */
using Raldatro.GpsModel.Tracks;
using Raldatro.Framework.Repositories;
using Raldatro.Framework.Data;

namespace Raldatro.LocationService.Repositories
{
    class GpsHistoryLatLngMapping : MongoContext<IGetTableName>
    {
        protected override void OnInitBefore(IGetTableName parameter)
        {
            this.Add<GpsHistoryLatLng, string>(row => row.Id)
                .SetTableName(parameter);
        }
    }
}
