/*
 * Moves a device's user record back to an earlier node in the GpsUserSort tree and announces the
 * move. It finds the GpsUser by macid and loads its current node. The target is the node named by
 * oldParentID when that node exists, else the parent of the current node. A missing user, current
 * node or target returns false with no change. Otherwise it sets SortID to the target, sets
 * oldParentID to Guid.Empty, commits, then publishes a MoveDeviceEvent.
 */
using System;
using System.Linq;

using Raldatro.Framework.ToolKit.Event;
using Raldatro.Framework.Infrastructure;
using Raldatro.LocationService.Infrastructure;

using Raldatro.GpsModel;
using Raldatro.GpsModel.Enclosure;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.GpsBasicsBll.Events.Datas.Users;

namespace Raldatro.GpsBasicsBll.UserInfo {
    public class UnbundlingDeviceBll {
        /// <summary>
        /// Returns true only when the commit reports more than zero rows. The event is still
        /// published when it does not.
        /// </summary>
        public bool GetUnbundlingDevice(String macid) {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            //创建仓储
            var bindingDevice = repositoryFactory.CreateGpsUser();
            //查询要用的东西
            GpsUserSort userParent;
            var repositorySort = repositoryFactory.CreateGpsUserSort();

            //判断Macid ID是否在数据库中不为空
            GpsUser user = bindingDevice.Query().FirstOrDefault(row => row.macid == macid);

            if (user == null)
                return false;
            else
                //通过查询得到要移动的哪个ID
                userParent = repositorySort.Load(user.SortID);
            //判断移动的id是否为空
            if (userParent == null) {

                return false;
            }
            else {
                //先查询 再判断是否为空
                GpsUserSort sort = null;
                // Because oldParentID is later set to Guid.Empty, which still counts as a value, a
                // second call queries for Id == Guid.Empty. When no node has that id, it falls
                // back to the parent of the current node.
                if (user.oldParentID.HasValue) {
                    sort = repositorySort.Query().FirstOrDefault(o => o.Id == user.oldParentID.Value);
                }

                //判断旧的移动的ID是否为空
                if (sort == null) {
                    //获取一开始的tree表的第一个数据 重新赋给sort
                    sort = repositorySort.Query().FirstOrDefault(o => o.Id == userParent.ParentID);
                }

                if (sort == null) {
                    return false;
                }
                // Both ids are captured before SortID is overwritten, so the event can report the
                // source node.
                var MoveTreeId = sort.Id;
                var tomovetreeid = user.SortID;
                //将ID移动集中  将判断过的查询出来的日期重新赋值 并清空当前清空ID
                user.oldParentID = Guid.Empty;
                //users表ID新旧交换
                user.SortID = MoveTreeId;
                bindingDevice.Update(user);
                //判断是否成功
                int result = repositoryFactory.GetUnitOfWork().Commit();
                EventNotice(MoveTreeId, new MoveDeviceItem() { MacId = user.macid, SourceId = tomovetreeid,
                                                                BlockTime=user.blockdate,
                                                                OutTime=user.out_time });

                return result > 0 ? true : false;
            }
        }

        /// <summary>
        /// The event carries one entry in Datas, keyed by the device's MacId, and MoveToId names
        /// the destination node.
        /// </summary>
        private void EventNotice(Guid movedId, MoveDeviceItem moveItem) {
            MoveDeviceEvent moveDeviceEvent = new MoveDeviceEvent() { MoveToId = movedId };
            moveDeviceEvent.Datas[moveItem.MacId] = moveItem;
            EventBus.Instance.Publish<MoveDeviceEvent>(moveDeviceEvent);
        }
    }
}
