/*
 * Registers GpsWarningHis and GpsWarnCount in OnInitBefore, both keyed by string Id. Both get the
 * same IGetTableName argument through SetTableName, so one caller-supplied value sets the table
 * naming for the two.
 */
using Raldatro.Framework.Data;
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel.Warn;
namespace Raldatro.LocationService.Repositories.Warn
{
    class WarnMapping : MongoContext<IGetTableName>
    {
        protected override void OnInitBefore(IGetTableName parameter)
        {
            //查询相关参数
            this.Add<GpsWarningHis, string>(row => row.Id)
                .SetTableName(parameter); //修改表名


            //报警次数统计表
            this.Add<GpsWarnCount, string>(row => row.Id)
                .SetTableName(parameter); //修改表名
        }
    }

}
