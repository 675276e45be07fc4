/*
 * Registers CarHardWareHis keyed by string Id inside OnInitBefore, because its table name comes
 * from the IGetTableName argument that the override receives.
 */
using Raldatro.Framework.Data;
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel.Reports;

namespace Raldatro.LocationService.Repositories.Reports
{
    class CarHardWareHisMapping : MongoContext<IGetTableName>
    {
        protected override void OnInitBefore(IGetTableName parameter)
        {
            //硬件升级
            this.Add<CarHardWareHis, string>(o => o.Id)
                .SetTableName(parameter);
        }
    }
}
