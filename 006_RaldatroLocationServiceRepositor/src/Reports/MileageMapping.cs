/*
 * Registers GpsMileage keyed by Id in OnInitBefore, taking its table name from the IGetTableName
 * argument; MileageCacheMapping keys the same type in Redis.
 */
using Raldatro.Framework.Data;
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel.Reports;

namespace Raldatro.LocationService.Repositories.Reports
{
    class MileageMapping : MongoContext<IGetTableName>
    {
        protected override void OnInitBefore(IGetTableName parameter)
        {
            //里程
            this.Add<GpsMileage, string>(row => row.Id)
                .SetTableName(parameter); //修改表名
        }
    }
}
