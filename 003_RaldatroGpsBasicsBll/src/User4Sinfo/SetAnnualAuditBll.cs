/*
 * Records the next annual audit date on a gpsuser4s row found by id, resets its thisAnnual flag to
 * 0 and commits.
 */
using DBAccess.Entity;
using Raldatro.Framework.Infrastructure;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    /// <summary>
    /// 设置年审
    /// </summary>
    [Obsolete("使用SQL")]
    public class SetAnnualAuditBll
    {
        public bool SetAnnunlInfo( int id, string annualAuditUnit, DateTime nextAnnualAuditDate)
        {
            IDalFactory dalfactory = ServiceLocator.Instance.GetService<IDalFactory>();
            var repository = dalfactory.CreateDal<gpsuser4s>();
            // Single throws when no row or several rows have this id.
            var annualauditinfo = repository.Query().Where(o => o.id == id).Single();
            annualauditinfo.annualAuditDate = nextAnnualAuditDate;
            annualauditinfo.thisAnnual = 0;
            repository.Update(annualauditinfo);
            // Returns true only when Commit reports more than zero affected rows.
            return dalfactory.GetUnitOfWork().Commit() > 0 ? true : false;
            
        }
    }
}
