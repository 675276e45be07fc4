/*
 * Deletes visit-maintenance process-logging records whose ids arrive as a comma-separated "Guids"
 * parameter, looking up and removing each one through the repository.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;
using System.Web;

namespace Raldatro.Application.Api
{
    [VerifyAuth(true)]
    public class DeleteVisitMaintenanceProcessLoggings : ResponseOutput
    {
        #region 属性
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.DeleteVisitMaintenanceProcessLoggings;
            }
        }
        #endregion
        protected override object HandleRequest()
        {
            IRepositoryFactory repo = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var model = repo.CreateVisitMaintenanceProcessLogging();
            VisitMaintenanceProcessLogging gps = new VisitMaintenanceProcessLogging();

            string userId = GetParameters("Guids");
            // Each piece must be a plain GUID, and Guid.Parse throws on anything else, including
            // the empty piece a trailing comma leaves, as in "a,b,".
            var guidStrArr = userId.Split(',');
            foreach (var item in guidStrArr)
            {
                Guid id = Guid.Parse(item);
                gps = model.Query().SingleOrDefault(o => o.Id == id);
                // Each deletion is committed inside the loop, so a missing id returns 500 after
                // the earlier ids in the list are already deleted.
                if (gps == null) { return Response.Fail("", 500); };
                model.Delete(gps);
                repo.GetUnitOfWork().Commit();
            }
            return Response.Success("删除成功");
        }
    }
}
