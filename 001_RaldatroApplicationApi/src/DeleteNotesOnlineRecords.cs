/*
 * Deletes notes online process logging records named by a comma-separated list of ids, committing
 * after each delete. The first id that matches no record ends the request with a 500 failure.
 */
using System;
using System.Linq;
using System.Web;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.GpsModel.User4s;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 删除
    /// </summary>
    [VerifyAttribute.VerifyAuth(true)]
    public class DeleteNotesOnlineRecords : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.DeleteNotesOnlineRecords; }
        }
        protected override object HandleRequest()
        {
            IRepositoryFactory repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<NotesOnlineProcessLogging, System.Guid> NotesOnlineRep = repFactory.CreateNotesOnlineProcessLogging();
            string guids = GetParameters("Guids");

            // Guid.Parse throws on text that is not a Guid, so an empty Guids parameter or a stray
            // comma fails the request, because each leaves an empty element.
            string[] guidArray = guids.Split(',');
            foreach (string tmpGuid in guidArray)
            {
                var guid = System.Guid.Parse(tmpGuid);
                NotesOnlineProcessLogging model = NotesOnlineRep.Query().Where(o => o.Id == guid).SingleOrDefault();
                // Ids earlier in the list are already committed, so if the third id is missing,
                // the first two stay deleted.
                if (model == null)
                    return Response.Fail("", 500);

                NotesOnlineRep.Delete(model);
                repFactory.GetUnitOfWork().Commit();
            }
            return Response.Success("删除成功");
        }
    }
}
