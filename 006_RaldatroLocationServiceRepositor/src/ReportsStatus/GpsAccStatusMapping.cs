/*
 * Registers GpsAccStatus and GpsAccMil in OnInitBefore and passes the same IGetTableName argument
 * to SetTableName for both, so one caller-supplied value governs the table naming of the two
 * types. Both are keyed by string Id.
 */
using Raldatro.Framework.Data;
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel.ReportsState;

namespace Raldatro.LocationService.Repositories.ReportsStatus
{
    class GpsAccStatusMapping : MongoContext<IGetTableName>
    {

        protected override void OnInitBefore(IGetTableName parameter)
        {
            //ACC
            this.Add<GpsAccStatus, string>(row => row.Id)
                .SetTableName(parameter); //修改表名

            //ACC里程
            this.Add<GpsAccMil, string>(row => row.Id)
                .SetTableName(parameter); //修改表名
        }

    }
}
