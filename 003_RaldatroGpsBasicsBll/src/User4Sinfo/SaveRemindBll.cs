/*
 * Creates or updates the customer's reminder template, which holds the annual-audit, insurance and
 * maintenance message texts. The template is keyed by SortID equal to dto.custId, and the change
 * is then committed.
 */
using DBAccess.Entity;
using Raldatro.Framework.Infrastructure;
using Raldatro.LocationService.Dtos.GpsUser4SDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    /// <summary>
    /// 保存短信模板1
    /// </summary>
    [Obsolete("使用SQL")]
    public class SaveRemindBll
    {
        public bool SaveRemind(SaveRemindDto dto)
        {
            IDalFactory dalfactory = ServiceLocator.Instance.GetService<IDalFactory>();
            var repository = dalfactory.CreateDal<remindTemplate>();
            var info = repository.Query().Where(o => o.SortID == dto.custId);
            // Count runs one query and Single runs a second one. When several templates share this
            // SortID, Single throws, so the upsert expects at most one row per customer.
            if (info.Count() > 0)
            {
                remindTemplate tt = info.Single();
                tt.annualAuditContext = dto.annualAuditContext;
                tt.insuranceContext = dto.insuranceContext;
                tt.maintainContext = dto.maintainContext;
                repository.Update(tt);
            }
            else
            {
                remindTemplate model = new remindTemplate();
                model.SortID = dto.custId;
                model.annualAuditContext = dto.annualAuditContext;
                model.insuranceContext = dto.insuranceContext;
                model.maintainContext = dto.maintainContext;
                repository.Insert(model);
            }
            // Returns true only when Commit reports more than zero changed rows.
            if (dalfactory.GetUnitOfWork().Commit() > 0)
                return true;
            else
                return false;
        }
    }
}
