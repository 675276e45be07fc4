/*
 * Deletes maintenance process logging records whose ids arrive as a comma-separated "Guids"
 * request parameter. Each id is parsed, the single matching record is looked up through a
 * repository from the service locator, and that record is deleted. The unit of work is committed
 * after every record rather than once at the end.
 */
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;


namespace Raldatro.Application.Api
{
    /// <summary>
    /// 他司保养记录表
    /// </summary>
    [VerifyAttribute.VerifyAuth(true)]
    public class DeleteMaintenanceProcessLoggings : ResponseOutput
    {
        /// <summary>
        /// 获取请求类型
        /// </summary>
        /// <value>The method.</value>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.DeleteMaintenanceProcessLoggings;
            }
        }
        /// <summary>
        /// 实现请求类型的处理逻辑
        /// </summary>
        /// <returns>组装好的返回参数</returns>
        protected override object HandleRequest()
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var maintenanceOpr = factory.CreateMaintenanceProcessLogging();
            var guids = GetParameters("Guids");
            string[] guidArray = guids.Split(',');
            foreach (var strguid in guidArray)
            {
                Guid guid = Guid.Parse(strguid);
                // SingleOrDefault gives null when no row matches and throws when more than one
                // does.
                MaintenanceProcessLogging model = maintenanceOpr.Query().Where(o => o.Id == guid).SingleOrDefault();

                // An unknown id stops the loop with an empty failure message, but deletions
                // already committed for earlier ids stay in place.
                if (model == null) return Response.Fail("");

                maintenanceOpr.Delete(model);

                factory.GetUnitOfWork().Commit();
            }
            return Response.Success("删除成功");
        }
    }
}
