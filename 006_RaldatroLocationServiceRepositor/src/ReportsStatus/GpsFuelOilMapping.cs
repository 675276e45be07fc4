/*
 * Registers GpsFuelOil keyed by string Id in OnInitBefore, where the IGetTableName argument
 * supplies its table name through SetTableName.
 */
using Raldatro.Framework.Data;
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel.ReportsState;

namespace Raldatro.LocationService.Repositories.ReportsStatus
{
    class GpsFuelOilMapping : MongoContext<IGetTableName>
    {
        protected override void OnInitBefore(IGetTableName parameter)
        {
            //油量
            this.Add<GpsFuelOil, string>(row => row.Id)
                .SetTableName(parameter); //修改表名
        }
    }
}
