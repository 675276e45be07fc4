/*
 * Sets the next insurance date and insurer id on a gpsuser4s row found by id, resets thisInsurer
 * to 0 and commits.
 */
using DBAccess.Entity;
using Raldatro.Framework.Infrastructure;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    /// <summary>
    /// 设置保险
    /// </summary>
    [Obsolete("使用SQL")]
    public class SetInsuranceBll
    {
        public bool SetInsuranceInfo(int id, string insuranceUnit, DateTime nextInsuranceDate)
        {
            IDalFactory dalfactory = ServiceLocator.Instance.GetService<IDalFactory>();
            var repository = dalfactory.CreateDal<gpsuser4s>();
            // Single throws unless exactly one row has this id.
            var insuranceinfo = repository.Query().Where(o => o.id == id).Single();
            insuranceinfo.insuranceDate = nextInsuranceDate;
            // Convert.ToInt32 throws FormatException for non-numeric text and gives 0 for null, so
            // insuranceUnit must carry the insurer's numeric id as text.
            insuranceinfo.insurerId = Convert.ToInt32(insuranceUnit);
            insuranceinfo.thisInsurer = 0;
            repository.Update(insuranceinfo);
            return dalfactory.GetUnitOfWork().Commit() > 0 ? true : false;
        }
    }
}
