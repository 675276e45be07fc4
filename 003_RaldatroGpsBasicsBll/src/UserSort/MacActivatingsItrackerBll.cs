/*
 * Binds a device to the calling account by reparenting the caller's account under the device's
 * current owner, then giving the device to the caller. Both updates go through one unit-of-work
 * commit, and a device-move event and an account-move event are published only after that commit.
 * Results are numeric codes, described on the method. The two public methods differ only in the
 * loop check and the device field they write.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Repositories;
using Raldatro.Framework.ToolKit.Event;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class MacActivatingsItrackerBll
    {
        /// <summary>
        /// Codes: 0 moved, 1 id/password mismatch, 2 grade not 8, 3 device missing, wrong
        /// registration password or owner not found, 4 blank SIM, 5 device already owned by the
        /// caller, 6 owner is the caller or below it. Checks run in this order and stop at the
        /// first failure.
        /// </summary>
        public int MacActivatingsInfo(System.Guid login_id, string password, string reg_pass, string macid, string reg_num, string sim)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repo = repositoryFactory.CreateGpsUserSort();
            var temp = repositoryFactory.CreateGpsUser();
            // The stored password field is compared directly with the given password string.
            var authority = repo.Query().FirstOrDefault(o => o.Id == login_id && o.password == password);
            if (authority == null)
                return 1;
            if (authority.grade != 8)
                return 2;
            var content = temp.Query().FirstOrDefault(o => o.macid == macid);
            if (content == null || content.pass != reg_pass)
                return 3;
            // Whitespace-only SIM text counts as blank. A null sim throws NullReferenceException
            // from Trim.
            if (string.IsNullOrEmpty(sim.Trim()))
                return 4;
            if (content.SortID == login_id)
                return 5;
            else
            {
                var loadSource = repo.Load(content.SortID);
                if (loadSource == null) return 3;
                // If the caller is the owner, or appears in the owner's ParentPath, the owner sits
                // at or below the caller, and moving the caller under it would make the tree loop.
                if (loadSource.ParentPath.Contains(authority.Id) || loadSource.Id == authority.Id)
                    return 6;
                // The old parent is kept before being overwritten, because it becomes the account
                // event's SourceId.
                var gpsUserSortInfoSource = authority.ParentID;
                authority.ParentID = loadSource.Id;
                //把目标用户的路劲拼接过来
                authority.ParentPath.Clear();
                // Example: owner O with ParentPath [R, P] and deepth 2 gives the caller ParentPath
                // [R, P, O] and deepth 3.
                authority.ParentPath.AddRange(loadSource.ParentPath);
                authority.ParentPath.Add(loadSource.Id);
                authority.deepth = loadSource.deepth + 1;
                repo.Update(authority);
                // The previous owner is kept before reassignment, because it becomes the device
                // event's SourceId.
                var gpsUserSortInfo = content.SortID;
                content.SortID = authority.Id;
                content.platenumber = reg_num;
                temp.Update(content);
                // A single Commit saves both the account update and the device update.
                repositoryFactory.GetUnitOfWork().Commit();
                this.EventNotice(authority.Id,
                    new Events.Datas.Users.MoveDeviceItem { MacId = content.macid, SourceId = gpsUserSortInfo, BlockTime = content.blockdate, OutTime = content.out_time });

                // Source is the caller's previous parent and target is the device's previous
                // owner, which is now the caller's parent.
                this.EventNotice(new Events.Datas.UserSorts.MoveGpsUserSortEvent
                {
                    MoweId = authority.Id,
                    SourceId = gpsUserSortInfoSource,
                    TargetId = loadSource.Id
                });
                return 0;
            }
        }
        /// <summary>
        /// Wraps one item in a MoveDeviceEvent whose Datas dictionary is keyed by mac id, then
        /// publishes it on the EventBus singleton.
        /// </summary>
        private void EventNotice(System.Guid movedId, Events.Datas.Users.MoveDeviceItem moveItem)
        {
            Events.Datas.Users.MoveDeviceEvent moveEvent = new Events.Datas.Users.MoveDeviceEvent { MoveToId = movedId };
            moveEvent.Datas[moveItem.MacId] = moveItem;
            Framework.ToolKit.Event.EventBus.Instance.Publish<Events.Datas.Users.MoveDeviceEvent>(moveEvent);
        }
        private void EventNotice(Events.Datas.UserSorts.MoveGpsUserSortEvent moveGpsUserSortEvent)
        {
            // Publishes the given event unchanged.
            Framework.ToolKit.Event.EventBus.Instance.Publish<Events.Datas.UserSorts.MoveGpsUserSortEvent>(moveGpsUserSortEvent);
        }

        /// <summary>
        /// 用于兰溪绑定设备
        /// </summary>
        /// <param name="login_id"></param>
        /// <param name="password"></param>
        /// <param name="reg_pass"></param>
        /// <param name="macid"></param>
        /// <param name="fullName"></param>
        /// <param name="sim"></param>
        /// <returns></returns>
        public int MacActivatingsInfoLx(System.Guid login_id, string password, string reg_pass, string macid, string fullName, string sim)
        {
            // Follows the same steps and result codes as MacActivatingsInfo. The only differences
            // are the loop check and that fullName is written to the device instead of
            // platenumber.
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repo = repositoryFactory.CreateGpsUserSort();
            var temp = repositoryFactory.CreateGpsUser();
            var authority = repo.Query().FirstOrDefault(o => o.Id == login_id && o.password == password);
            if (authority == null)
                return 1;
            if (authority.grade != 8)
                return 2;

            var content = temp.Query().FirstOrDefault(o => o.macid == macid);
            if (content == null || content.pass != reg_pass)
                return 3;
            if (string.IsNullOrEmpty(sim.Trim()))
                return 4;
            if (content.SortID == login_id)
                return 5;
            else
            {
                var loadSource = repo.Load(content.SortID);
                if (loadSource == null) return 3;
                // IsOwnOrParentId takes the place of the explicit ParentPath and Id check used in
                // MacActivatingsInfo.
                if (loadSource.IsOwnOrParentId(authority.Id))
                    return 6;
                var gpsUserSortInfoSource = authority.ParentID;
                authority.ParentID = loadSource.Id;
                //把目标用户的路劲拼接过来
                authority.ParentPath.Clear();
                authority.ParentPath.AddRange(loadSource.ParentPath);
                authority.ParentPath.Add(loadSource.Id);
                authority.deepth = loadSource.deepth + 1;
                repo.Update(authority);
                var gpsUserSortInfo = content.SortID;
                content.SortID = authority.Id;
                content.fullName = fullName;
                temp.Update(content);
                repositoryFactory.GetUnitOfWork().Commit();
                this.EventNotice(authority.Id,
                    new Events.Datas.Users.MoveDeviceItem { MacId = content.macid, SourceId = gpsUserSortInfo, BlockTime = content.blockdate, OutTime = content.out_time });

                this.EventNotice(new Events.Datas.UserSorts.MoveGpsUserSortEvent
                {
                    MoweId = authority.Id,
                    SourceId = gpsUserSortInfoSource,
                    TargetId = loadSource.Id
                });
                return 0;
            }
        }
    }
}
