/*
 * Handles an authenticated request that deletes NotesOnline records by id and lowers each owner's
 * NotesOnline count in AppointmentCount by the number removed. The comma-separated Guids parameter
 * becomes an id list, and the matching rows are loaded and deleted while a per-user tally is
 * built. Each user's count row is then reduced by its tally. All changes are committed together at
 * the end.
 */
using Raldatro.GpsModel.User4s;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Infrastructure;
using System.Collections.Generic;
using System.Linq;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 删除
    /// </summary>
    [VerifyAttribute.VerifyAuth(true)]
    public class DeleteNotesOnlines : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.DeleteNotesOnlines; }
        }

        protected override object HandleRequest()
        {
            IRepositoryFactory repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<NotesOnline, System.Guid> NotesOnlineRep = repFactory.CreateNotesOnline();
            IRepository<AppointmentCount, System.Guid> appointmentRep = repFactory.CreateAppointmentCount();
            string guids = GetParameters("Guids");
            
            string[] guidArray = guids.Split(',');
            var idList = new List<System.Guid>();
            foreach (string guid in guidArray)
            {
                // Guid.Parse throws on any piece that is not a valid Guid, such as an empty piece
                // from a trailing comma.
                idList.Add(System.Guid.Parse(guid));
            }
            // Unknown ids match nothing and do not affect any count.
            var ret = NotesOnlineRep.Query().Where(o => idList.Contains(o.Id)).ToList();
            var userIds = new List<System.Guid>();
            // Tally per user; notes N1 and N2 of user U1 plus N3 of U2 give {U1: 2, U2: 1}, and
            // userIds holds U1 and U2 for the query below.
            var dict = new Dictionary<System.Guid, int>();
            foreach (var model in ret)
            {
                if (dict.ContainsKey(model.UserId))
                {
                    dict[model.UserId]++;
                }
                else
                {
                    userIds.Add(model.UserId);
                    dict.Add(model.UserId, 1);
                }
                NotesOnlineRep.Delete(model);
            }
            var models = appointmentRep.Query().Where(row => userIds.Contains(row.UserId)).ToList();
            foreach (var model in models)
            {
                // A user with NotesOnline 4 and one deleted note ends with 3.
                model.NotesOnline -= dict[model.UserId];
                appointmentRep.Update(model);
            }
            // The deletes and the count updates are committed in this single call.
            repFactory.GetUnitOfWork().Commit();
            return Response.Success("删除成功");
        }
    }
}
