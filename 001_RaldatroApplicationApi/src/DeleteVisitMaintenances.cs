/*
 * Deletes the VisitMaintenance records listed in the comma-separated "Guids" parameter. It then
 * lowers each owner's VisitMaintenance tally in AppointmentCount by the number of that owner's
 * records removed. All ids are parsed before any record is queried. Deletions and tally updates
 * are then sent in one commit at the end.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Raldatro.Framework.FileStore;
using Raldatro.GpsModel.User4s;

namespace Raldatro.Application.Api
{
    [VerifyAuth(true)]
    public class DeleteVisitMaintenances : ResponseOutput
    {
        #region 属性
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.DeleteVisitMaintenances;
            }
        }
        #endregion
        protected override object HandleRequest()
        {
            IRepositoryFactory repo = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var model = repo.CreateVisitMaintenance();
            var countModel = repo.CreateAppointmentCount();
            string userId = GetParameters("Guids");
            var guidStrArr = userId.Split(',');
            var guidArr = new List<Guid>();

            foreach (var item in guidStrArr)
            {
                // Guid.Parse throws on any malformed id, so a bad id stops the request before any
                // record is deleted.
                guidArr.Add(Guid.Parse(item));
            }
            // Ids that match no record are left out of the query result without error, so they
            // change no tally.
            var datas = model.Query().Where(o => guidArr.Contains(o.Id)).ToList();
            var userIds = new List<Guid>();
            // userIdCount counts deleted records per owner, and userIds holds each owner once for
            // the counter query. Example: records R1 and R2 owned by A and R3 owned by B give A:2
            // and B:1.
            var userIdCount = new Dictionary<Guid, int>();
            foreach (var item in datas)
            {
                if (userIdCount.ContainsKey(item.UserId))
                {
                    userIdCount[item.UserId]++;
                }
                else
                {
                    userIds.Add(item.UserId);
                    userIdCount.Add(item.UserId, 1);
                }
                model.Delete(item);
            }
            var countDatas = countModel.Query().Where(row => userIds.Contains(row.UserId)).ToList();
            foreach (var item in countDatas)
            {
                // Each counter drops by that owner's deletion count, e.g. A's 5 becomes 3. An
                // owner without an AppointmentCount row is simply not updated.
                item.VisitMaintenance -= userIdCount[item.UserId];
                countModel.Update(item);
            }



            
            repo.GetUnitOfWork().Commit();
            return Response.Success("删除成功");
        }
    }
}
