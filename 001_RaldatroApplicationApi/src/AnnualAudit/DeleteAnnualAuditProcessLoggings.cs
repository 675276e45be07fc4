/*
 * Deletes annual-audit process log records named by a comma-separated list of GUIDs, keeping only
 * those whose owning user the session passes verification for. Rows are loaded by id and then
 * filtered row by row in memory. Each kept row is marked for deletion through the repository, and
 * all deletions are written in a single unit-of-work commit.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll;
using Raldatro.GpsModel;
using Raldatro.GpsModel.User4s;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Infrastructure;
using RaldatroKit.Lib.RenrinexException;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Raldatro.Application.Api.AnnualAudit
{
    /// <summary>
    /// 删除年审记录
    /// </summary>
    [VerifyAuth(true)]
    public class DeleteAnnualAuditProcessLoggings : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.DeleteAnnualAuditProcessLoggings; }
        }

        protected override object HandleRequest()
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var annualAuditProcessLoggingRepository = factory.CreateAnnualAuditProcessLogging();
            var Guids = GetParameters("Guids");
            var guids = Guids.Split(',');
            var ids = new List<Guid>();
            foreach (var id in guids)
            {
                // Every entry must be a valid GUID; an empty or malformed entry makes Guid.Parse
                // throw, so nothing is deleted.
                ids.Add(Guid.Parse(id));
            }
            var verification = new Raldatro.GpsBasicsBll.Authe.BusinessVerification();
            // ToList runs the id query first, so the per-row company-or-equipment check runs on
            // loaded objects. Ids that fail the check, or match no row, are skipped, and the
            // request is still answered as a success.
            var userLoggings = annualAuditProcessLoggingRepository.Query().Where(o => ids.Contains(o.Id)).ToList()
                .Where(o => verification.IsUseCompanyOrEquipment(LogingSession, o.UserId) == Raldatro.GpsBasicsBll.Authe.VerificationEnum.Success).ToList();
            foreach (var item in userLoggings)
            {
                annualAuditProcessLoggingRepository.Delete(item);
            }
            // The deletes are staged until this commit.
            factory.GetUnitOfWork().Commit();
            var result = Response.Success("删除成功");
            return result;
        }
    }
}
