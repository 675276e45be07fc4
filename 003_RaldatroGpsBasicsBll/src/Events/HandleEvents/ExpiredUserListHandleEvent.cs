/*
 * Keeps per-group Redis sorted sets of devices ordered by expiry time in step with device and
 * group events, one set per group under a key built by GetSetId. A device is listed in the set of
 * its own group and of every group in that group's ParentPath, so each handler loads the group,
 * builds that id list, and queues sorted-set adds or removes for each device and id. Commands are
 * queued on a RedisPipeline and committed as a batch. Moving a whole group is paged in blocks of
 * 5000 members, and deleting a group is handed to ExpiredUserListBll.
 */
using System.Collections.Generic;
using Raldatro.Framework.Repositories.Extended;
using Raldatro.Framework.Infrastructure;
using Raldatro.Framework.ToolKit.Event;
using Raldatro.GpsBasicsBll.Events.Datas.UserSorts;
using Raldatro.GpsBasicsBll.Events.Datas.Users;
using Raldatro.GpsBasicsBll.Optimization.EquipmentList;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.Events.HandleEvents
{
    public class ExpiredUserListHandleEvent : IEventHandler<DeleteDeviceEvent>
        , IEventHandler<DeleteGpsUserSortEvent>
        , IEventHandler<MoveGpsUserSortEvent>
        , IEventHandler<AddDeviceEvent>
        , IEventHandler<ModifyUserExpirationEvent>
        , IEventHandler<ModifyUserExpirationsEvent>
        , IEventHandler<MoveDeviceEvent>
    {
        /// <summary>
        /// 过期用户列表的连接字符串
        /// </summary>
        private static readonly string ConnectionString = Config.ExpiredUserListConnectionString;

        /// <summary>
        /// 获取列表id
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        private string GetSetId(System.Guid userid)
        {
            // The set key is the configured connection string, a colon, then the group id, so
            // every group's set shares one prefix.
            return string.Format("{0}:{1}", ConnectionString, userid);
        }

        #region 添加设备

        public void HandleEvent(AddDeviceEvent eventData)
        {
            // A missing group makes the event a no-op; nothing is queued or committed.
            GpsUserSort sort = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUserSort().Load(eventData.SortId);
            if (sort == null) return;
            List<System.Guid> ids = new List<System.Guid>();
            // The ancestors plus the group itself form the sets to update. For example, ParentPath
            // [A, B] gives sets A, B and the group, so two devices queue six adds.
            ids.AddRange(sort.ParentPath);
            ids.Add(sort.Id);

            RedisPipeline redisPipeline = new RedisPipeline(ConnectionString);

            foreach (var items in eventData.Datas)
            {
                foreach (System.Guid id in ids)
                {
                    // setId is declared inside the loop so each queued lambda captures its own key
                    // rather than a shared variable.
                    string setId = this.GetSetId(id);
                    // 计算过期时间
                    redisPipeline.Pipeline.QueueCommand(client => client.AddItemToSortedSet(setId, items.Key, eventData.OutTime.GetTime()));
                }
            }

            redisPipeline.Commit();
        }
        #endregion

        #region 续费
        /// <summary>
        /// Renewal re-adds the device with the new time as score; sorted-set add overwrites an
        /// existing member's score, which moves the device to its new expiry position in every set.
        /// </summary>
        public void HandleEvent(ModifyUserExpirationEvent eventData)
        {
            GpsUserSort sort = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUserSort().Load(eventData.SortId);
            if (sort == null) return;
            List<System.Guid> ids = new List<System.Guid>();
            ids.AddRange(sort.ParentPath);
            ids.Add(sort.Id);

            RedisPipeline redisPipeline = new RedisPipeline(ConnectionString);

            foreach (System.Guid id in ids)
            {
                string setId = this.GetSetId(id);
                // 计算过期时间
                redisPipeline.Pipeline.QueueCommand(client => client.AddItemToSortedSet(setId, eventData.Macid, eventData.Time.GetTime()));
            }

            redisPipeline.Commit();
        }

        public void HandleEvent(ModifyUserExpirationsEvent eventData)
        {
            RedisPipeline redisPipeline = new RedisPipeline(ConnectionString);
            // Caches groups by id so a batch with many devices in one group loads it only once; a
            // group that fails to load is not cached and its items are skipped.
            Dictionary<System.Guid, GpsUserSort> userSorts = new Dictionary<System.Guid, GpsUserSort>();
            foreach (ModifyUserExpirationEvent items in eventData.Datas)
            {
                GpsUserSort sort;
                if (!userSorts.TryGetValue(items.SortId, out sort))
                {
                    sort = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUserSort().Load(items.SortId);
                    if (sort == null)
                        continue;
                    userSorts[sort.Id] = sort;
                }
                List<System.Guid> ids = new List<System.Guid>();
                ids.AddRange(sort.ParentPath);
                ids.Add(sort.Id);

                foreach (System.Guid id in ids)
                {
                    string setId = this.GetSetId(id);
                    // 计算过期时间
                    redisPipeline.Pipeline.QueueCommand(client => client.AddItemToSortedSet(setId, items.Macid, items.Time.GetTime()));
                }
            }

            // All items of the batch go out in a single commit after the loop.
            redisPipeline.Commit();

        }

        #endregion

        #region 删除组

        public void HandleEvent(DeleteGpsUserSortEvent eventData)
        {
            ExpiredUserListBll expiredUserListBll = new ExpiredUserListBll();
            expiredUserListBll.DeleteUser(eventData.Id);
        }

        #endregion

        #region 移动组

        public void HandleEvent(MoveGpsUserSortEvent eventData)
        {
            ExpiredUserListBll expiredUserListBll = new ExpiredUserListBll();
            long startTime = 0;
            long endTime = System.DateTime.Now.AddYears(500).GetTime();
            // Counts members of the MoweId set with scores from 0 to 500 years from now, used only
            // to work out how many pages to read.
            long count = expiredUserListBll.GetCount(eventData.MoweId, startTime, endTime);

            double sectionCount = 5000;
            // Number of 5000-member pages, rounded up: a count of 12001 gives 2.4002, so 3 pages
            // at offsets 0, 5000 and 10000; a count of 0 gives no pages and nothing is moved.
            double countSection = System.Math.Ceiling(count / (sectionCount));


            IRepository<GpsUserSort, System.Guid> sortRepository = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUserSort();
            GpsUserSort sourceSort = sortRepository.Load(eventData.SourceId);
            // The groups are loaded after counting; if either is missing nothing is changed.
            if (sourceSort == null) return;

            GpsUserSort targetSort = sortRepository.Load(eventData.TargetId);
            if (targetSort == null) return;

            for (int i = 0; i < countSection; i++)
            {
                // Each page gets its own pipeline and commit, so a large group is sent in batches
                // of at most 5000 members' commands.
                RedisPipeline redisPipeline = new RedisPipeline(ConnectionString);

                var result = expiredUserListBll.GetRangeAsc(eventData.MoweId, startTime, endTime, i * (int)sectionCount, (int)sectionCount);
                foreach (var item in result)
                {
                    // Removes the member from the source set and from each source ancestor's set,
                    // skipping empty ids, then adds it with its current score (item.Value) to the
                    // target set and target ancestors, so its expiry is kept.
                    redisPipeline.Pipeline.QueueCommand(client => client.RemoveItemFromSortedSet(GetSetId(eventData.SourceId), item.Key));
                    foreach (System.Guid sourceId in sourceSort.ParentPath)
                    {
                        if (sourceId == System.Guid.Empty) continue;
                        redisPipeline.Pipeline.QueueCommand(client => client.RemoveItemFromSortedSet(GetSetId(sourceId), item.Key));
                    }

                    redisPipeline.Pipeline.QueueCommand(client => client.AddItemToSortedSet(GetSetId(eventData.TargetId), item.Key, item.Value));
                    foreach (System.Guid targetId in targetSort.ParentPath)
                    {
                        if (targetId == System.Guid.Empty) continue;
                        redisPipeline.Pipeline.QueueCommand(client => client.AddItemToSortedSet(GetSetId(targetId), item.Key, item.Value));
                    }
                }

                redisPipeline.Commit();
            }
        }

        #endregion

        public void HandleEvent(DeleteDeviceEvent eventData)
        {
            // Removes each device from its group's set and every ancestor's set; unlike the move
            // handlers, empty ids in ParentPath are not skipped here.
            GpsUserSort sort = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUserSort().Load(eventData.SortId);
            if (sort == null) return;
            List<System.Guid> ids = new List<System.Guid>();
            ids.AddRange(sort.ParentPath);
            ids.Add(sort.Id);

            RedisPipeline redisPipeline = new RedisPipeline(ConnectionString);

            foreach (var items in eventData.Datas)
            {
                foreach (System.Guid id in ids)
                {
                    string setid = GetSetId(id);
                    redisPipeline.Pipeline.QueueCommand(client => client.RemoveItemFromSortedSet(setid, items.Key));
                }
            }
            redisPipeline.Commit();
        }

        /// <summary>
        /// 移动设备
        /// </summary>
        /// <param name="eventData"></param>
        public void HandleEvent(MoveDeviceEvent eventData)
        {
            // Groups the moved MacIds by source group so each source group is loaded once.
            Dictionary<System.Guid, List<string>> dataGroup = new Dictionary<System.Guid, List<string>>();
            foreach (KeyValuePair<string, MoveDeviceItem> item in eventData.Datas)
            {
                List<string> datas;
                if (!dataGroup.TryGetValue(item.Value.SourceId, out datas))
                {
                    datas = new List<string>();
                    dataGroup[item.Value.SourceId] = datas;
                }

                datas.Add(item.Value.MacId);
            }

            RedisPipeline redisPipeline = new RedisPipeline(ConnectionString);

            foreach (KeyValuePair<System.Guid, List<string>> dataItem in dataGroup)
            {
                GpsUserSort sort = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUserSort().Load(dataItem.Key);
                if (sort == null) continue;

                List<System.Guid> ids = new List<System.Guid>();
                ids.AddRange(sort.ParentPath);
                ids.Add(sort.Id);

                foreach (var items in dataItem.Value)
                {
                    foreach (System.Guid id in ids)
                    {
                        // Empty ids in ParentPath are skipped, so no key ending in an empty Guid
                        // is touched.
                        if (id == System.Guid.Empty) continue;

                        string setid = GetSetId(id);
                        redisPipeline.Pipeline.QueueCommand(client => client.RemoveItemFromSortedSet(setid, items));
                    }
                }
            }
            // Removals are committed before the target group is loaded; if it cannot be loaded the
            // method returns with the devices already gone from their old sets.
            redisPipeline.Commit();

            // 添加设备
            redisPipeline = new RedisPipeline(ConnectionString);
            GpsUserSort sort1 = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUserSort().Load(eventData.MoveToId);
            if (sort1 == null) return;
            List<System.Guid> ids1 = new List<System.Guid>();
            ids1.AddRange(sort1.ParentPath);
            ids1.Add(sort1.Id);

            foreach (KeyValuePair<string, MoveDeviceItem> macidKeyValue in eventData.Datas)
            {
                // 计算过期时间
                foreach (System.Guid id in ids1)
                {
                    if (id == System.Guid.Empty) continue;
                    string setid = GetSetId(id);
                    // Adds are keyed by the Datas dictionary key, scored by that item's OutTime,
                    // into the target group and its non-empty ancestors.
                    redisPipeline.Pipeline.QueueCommand(client => client.AddItemToSortedSet(setid, macidKeyValue.Key, macidKeyValue.Value.OutTime.GetTime()));
                }
            }


            redisPipeline.Commit();
        }
    }
}
