/*
 * Registers GpsHistory and GpsDeviceLog records, both keyed by string Id, under the table name
 * supplied by the IGetTableName parameter passed to OnInitBefore.
 */
using Raldatro.GpsModel.Tracks;
using Raldatro.Framework.Repositories;
using Raldatro.Framework.Data;

namespace Raldatro.LocationService.Repositories
{
    class GpsHistoryMapping : MongoContext<IGetTableName>
    {
        protected override void OnInitBefore(IGetTableName parameter)
        {
            this.Add<GpsHistory, string>(row => row.Id)
                .SetTableName(parameter);

            // Any exception from registering GpsDeviceLog is swallowed, so GpsHistory stays
            // registered even when this step throws.
            try
            {
                this.Add<GpsDeviceLog, string>(row => row.Id)
                .SetTableName(parameter);
            }
            catch { }
        }
    }
}
