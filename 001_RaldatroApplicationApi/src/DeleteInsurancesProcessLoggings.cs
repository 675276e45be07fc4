/*
 * Handles an authenticated request that deletes InsuranceBookingProcessLogging records whose ids
 * appear in the comma-separated Guids parameter. The ids are parsed, the matching rows are loaded
 * in one query, each row is deleted through the repository, and the unit of work is committed
 * once. No AppointmentCount is changed.
 */
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Infrastructure;
using System.Collections.Generic;
using System.Linq;
using Raldatro.GpsModel;
using Raldatro.GpsModel.User4s;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 删除购买保险
    /// </summary>
    [VerifyAttribute.VerifyAuth(true)]
    public class DeleteInsurancesProcessLoggings : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.DeleteInsurancesProcessLoggings; }
        }

        protected override object HandleRequest()
        {
            IRepositoryFactory repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<InsuranceBookingProcessLogging, System.Guid> insuranceRep = repFactory.CreateInsuranceBookingProcessLogging();
            string guids = GetParameters("Guids");
            
            string[] guidArray = guids.Split(',');
            var idList = new List<System.Guid>();
            foreach (string guid in guidArray)
            {
                // A piece that is not a valid Guid makes Guid.Parse throw before any row is
                // deleted.
                idList.Add(System.Guid.Parse(guid));
            }
            // Ids that match no row are ignored.
            var ret = insuranceRep.Query().Where(o => idList.Contains(o.Id)).ToList();
            foreach (var model in ret)
            {
                insuranceRep.Delete(model);
            }
            repFactory.GetUnitOfWork().Commit();
            return Response.Success("删除成功");
        }
    }
}
