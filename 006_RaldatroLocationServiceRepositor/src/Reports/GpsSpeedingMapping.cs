/*
 * Registers GpsSpeeding keyed by string Id in OnInitBefore, where the caller's IGetTableName
 * argument supplies its table name through SetTableName.
 */
using Raldatro.Framework.Data;
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel.Reports;

namespace Raldatro.LocationService.Repositories.Reports
{
    class GpsSpeedingMapping : MongoContext<IGetTableName>
    {
        protected override void OnInitBefore(IGetTableName parameter)
        {
            //超速
            this.Add<GpsSpeeding, string>(row => row.Id)
                .SetTableName(parameter); //修改表名
        }
    }
}
