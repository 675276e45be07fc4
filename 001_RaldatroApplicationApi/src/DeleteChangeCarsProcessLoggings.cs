/*
 * Deletes a batch of ChangeCarProcessLogging records named by a comma-separated "Guids" parameter.
 * It loads the matching rows, marks each one for deletion and commits them all in one unit of
 * work.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 批量删除完成流程记录
    /// </summary>
    [VerifyAuth(true)]
    public class DeleteChangeCarsProcessLoggings : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.DeleteChangeCarsProcessLoggings; }
        }
        
        protected override object HandleRequest()
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<ChangeCarProcessLogging, Guid> changeCarProcessLoggingrepository = repositoryFactory.CreateChangeCarProcessLogging();

            string Guids = GetParameters("Guids");

            // Splitting "a,b" yields two Guids. Guid.Parse throws on any malformed or empty item,
            // and an absent parameter arrives as "", so it throws too; Output turns the exception
            // into a 500 failure.
            string[] str = Guids.Split(',');
            List<Guid> ls = new List<Guid>();
            foreach (var item in str)
            {
                ls.Add(Guid.Parse(item));
            }

            // Ids with no matching row are simply skipped, so the success message does not confirm
            // that anything was removed.
            var list = changeCarProcessLoggingrepository.Query().Where(o => ls.Contains(o.Id)).ToList();
            foreach (var item in list)
            {
                changeCarProcessLoggingrepository.Delete(item);
            }

            repositoryFactory.GetUnitOfWork().Commit();

            return Response.Success("删除成功");
        }
    }
}
