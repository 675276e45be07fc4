/*
 * Sets the maintenance mileage and interval of one s4MantanceDefine row found by id, parsing both
 * values from strings, and commits.
 */
using DBAccess.Entity;
using Raldatro.Framework.Infrastructure;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    /// <summary>
    /// 修改车型
    /// </summary>
    [Obsolete("使用SQL")]
    public class UpdateTemplateBll
    {
        public bool UpDataTemplateIfio(int id, string mantancemil, string mantanceRate)
        {
            IDalFactory dalfactory = ServiceLocator.Instance.GetService<IDalFactory>();
            var repository = dalfactory.CreateDal<s4MantanceDefine>();
            var mantanceinfo = repository.Query().Where(o=>o.id==id).Single();
            // Convert.ToInt32 throws for non-numeric text and gives 0 for null. A throw here
            // happens before Commit, so nothing is written.
            mantanceinfo.mantanceMil = Convert.ToInt32(mantancemil);
            mantanceinfo.mantanceRate = Convert.ToInt32(mantanceRate);
            repository.Update(mantanceinfo);
            return dalfactory.GetUnitOfWork().Commit() > 0 ? true : false;
        }
    }
}
