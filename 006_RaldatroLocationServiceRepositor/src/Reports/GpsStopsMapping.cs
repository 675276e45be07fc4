/*
 * Registers GpsStops keyed by string Id in OnInitBefore, taking its table name from the
 * IGetTableName argument passed to SetTableName.
 */
using Raldatro.Framework.Data;
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel.Reports;

namespace Raldatro.LocationService.Repositories.Reports
{
    class GpsStopsMapping : MongoContext<IGetTableName>
    {
        protected override void OnInitBefore(IGetTableName parameter)
        {
            //停止
            this.Add<GpsStops, string>(row => row.Id)
                .SetTableName(parameter); //修改表名
        }
    }
}
