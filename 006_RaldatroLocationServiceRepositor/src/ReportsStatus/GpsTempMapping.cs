/*
 * Registers GpsTemp, GpsVisitorsFlow and GpsAirQuality in OnInitBefore. Each is keyed by string Id
 * and each gets the same IGetTableName argument through SetTableName, so all three take their
 * table naming from one caller-supplied value.
 */
using Raldatro.Framework.Data;
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel.ReportsState;

namespace Raldatro.LocationService.Repositories.ReportsStatus
{
    class GpsTempMapping : MongoContext<IGetTableName>
    {
        protected override void OnInitBefore(IGetTableName parameter)
        {
            //温度状态
            this.Add<GpsTemp, string>(row => row.Id)
                .SetTableName(parameter); //修改表名

            //流量状态
            this.Add<GpsVisitorsFlow, string>(row => row.Id)
                .SetTableName(parameter); //修改表名

            //空气质量状态
            this.Add<GpsAirQuality, string>(row => row.Id)
                .SetTableName(parameter); //修改表名
        }
    }
}
