/*
 * Keeps Redis sorted sets of device block-expiry times in step with device and user-sort changes.
 * Each user sort has its own set, named by GetSetId, and a device is listed in the set of its sort
 * and of every sort in that sort's ParentPath, scored by its block time. Each handler loads the
 * affected sort through the repository from ServiceLocator, builds that chain of ids, queues add
 * or remove commands on a RedisPipeline and commits. Moving a whole sort is done in pages,
 * committed page by page. Handlers return early when a needed sort cannot be loaded.
 */
using Raldatro.Framework.Repositories.Extended;
using Raldatro.Framework.ToolKit.Event;
using Raldatro.GpsBasicsBll.Events.Datas.UserSorts;
using Raldatro.GpsBasicsBll.Events.Datas.Users;
using Raldatro.GpsBasicsBll.Optimization.EquipmentList;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using ServiceStack.Redis;
using System;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.Events.HandleEvents
{
    /// <summary>
    /// 过期闭塞名单处理事件
    /// </summary>
    public class ExpiredBlockListHandleEvent : IEventHandler<DeleteDeviceEvent>,
        IEventHandler<DeleteGpsUserSortEvent>,
        IEventHandler<MoveGpsUserSortEvent>,
        IEventHandler<AddDeviceEvent>, IEventHandler<ModifyBlockExpirationEvent>, IEventHandler<ModifyBlockExpirationsEvent>, IEventHandler<MoveDeviceEvent>
    {
        /// <summary>
        /// Used by all handlers both as the pipeline's connection setting and as the key prefix in
        /// GetSetId.
        /// </summary>
        private static readonly string ConnectionString = Config.ExpiredBlockListConnectionString;

        private string GetSetId(Guid userid)
        {
            // Builds a per-sort key: prefix "X" and sort id g give "X:g". Every handler goes
            // through this, so adds and removes for one sort hit the same set.
            return string.Format("{0}:{1}", ConnectionString, userid);
        }

        #region 增加设备时处理事件

        /// <summary>
        /// 增加设备时处理事件
        /// </summary>
        /// <param name="eventData"></param>
        public void HandleEvent(AddDeviceEvent eventData)
        {
            var rep = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUserSort();
            var user = rep.Load(eventData.SortId);
            if (user == null)
                return;
            // The chain is the ancestors from ParentPath followed by the sort itself, so a device
            // appears in the list of every level above it as well as its own.
            var idList = new List<Guid>();
            idList.AddRange(user.ParentPath);
            idList.Add(user.Id);

            var pipeline = new RedisPipeline(ConnectionString);
            // Queues one add per device per chain entry. For example, 3 devices and a chain of 4
            // ids give 12 commands, all scored with the event's single Blockdate.
            foreach (var items in eventData.Datas)
            {
                foreach (var id in idList)
                {
                    var setId = GetSetId(id);
                    // setId and items are fresh variables on each foreach pass, so each queued
                    // lambda keeps its own key and device.
                    pipeline.Pipeline.QueueCommand(client =>
                    {
                        client.AddItemToSortedSet(setId, items.Key, eventData.Blockdate.GetTime());
                    });
                }
            }
            // The queued commands are sent by Commit. A return before this point leaves the sets
            // unchanged.
            pipeline.Commit();
        }

        #endregion 增加设备时处理事件

        #region 修改闭塞到期时间处理事件

        /// <summary>
        /// 修改闭塞到期时间处理事件
        /// </summary>
        /// <param name="eventData"></param>
        public void HandleEvent(ModifyBlockExpirationEvent eventData)
        {
            var rep = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUserSort();
            var user = rep.Load(eventData.SortId);
            if (user == null)
                return;
            var idList = new List<Guid>();
            idList.AddRange(user.ParentPath);
            idList.Add(user.Id);

            var pipeline = new RedisPipeline(ConnectionString);
            foreach (var id in idList)
            {
                var setId = GetSetId(id);

                pipeline.Pipeline.QueueCommand(client =>
                {
                    // Adding a member that is already in a sorted set replaces its score. This
                    // therefore moves the device's expiry rather than adding a second entry.
                    client.AddItemToSortedSet(setId, eventData.Macid, eventData.Time.GetTime());
                });
            }
            pipeline.Commit();
        }

        #endregion 修改闭塞到期时间处理事件

        #region 批量修改闭塞时间处理事件

        /// <summary>
        /// 批量修改闭塞时间处理事件
        /// </summary>
        /// <param name="eventData"></param>
        public void HandleEvent(ModifyBlockExpirationsEvent eventData)
        {
            var pipeline = new RedisPipeline(ConnectionString);
            // Caches loaded sorts, so a batch with many devices in one sort loads that sort once.
            // Sorts that fail to load are not cached and are looked up again for each of their
            // items.
            var userDic = new Dictionary<Guid, GpsUserSort>();
            foreach (var items in eventData.Datas)
            {
                GpsUserSort user;
                if (!userDic.TryGetValue(items.SortId, out user))
                {
                    var repUserSort = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUserSort();
                    user = repUserSort.Load(items.SortId);
                    if (user == null)
                    {
                        // A missing sort skips only this item; the rest of the batch is still
                        // queued and committed.
                        continue;
                    }
                    userDic[user.Id] = user;
                }
                var idList = new List<Guid>();
                idList.AddRange(user.ParentPath);
                idList.Add(user.Id);
                foreach (var id in idList)
                {
                    var setId = GetSetId(id);
                    pipeline.Pipeline.QueueCommand(client =>
                    {
                        client.AddItemToSortedSet(setId, items.Macid, items.Time.GetTime());
                    });
                }
            }
            pipeline.Commit();
        }

        #endregion 批量修改闭塞时间处理事件

        #region 用户组删除处理

        /// <summary>
        /// 用户组删除处理
        /// </summary>
        /// <param name="eventData"></param>
        /// <returns></returns>
        public void HandleEvent(DeleteGpsUserSortEvent eventData)
        {
            //删除该用户组的过期名单及其下级用户组的过期名单
            new ExpiredBlockListBll().DeleteUser(eventData.Id);
        }

        #endregion 用户组删除处理

        #region 用户移动时处理

        /// <summary>
        /// 用户移动时处理
        /// </summary>
        /// <param name="eventData"></param>
        public void HandleEvent(MoveGpsUserSortEvent eventData)
        {
            //如果用户组太大的话，需要分拆数据进行处理
            //分批处理：需要获取到总条数后。再分拆条件进行处理
            //设值
            var bll = new ExpiredBlockListBll();
            //开始的时间
            long endTime = 0;
            //结束时间到500年后
            long startTime = DateTime.Now.AddYears(500).GetTime();

            //获取条数
            var count = bll.GetCount(eventData.MoweId, endTime, startTime);
            //每次处理的条数
            var page = 5000d;
            //获取分页总数
            var pageCount = Math.Ceiling(count / page);
            //获取需要变化的用户
            var repUserSort = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUserSort();
            // The count and page count are already computed from MoweId. If either the source or
            // the target cannot be loaded, the method returns before anything is queued.
            var source = repUserSort.Load(eventData.SourceId);
            if (source == null)
                return;
            var target = repUserSort.Load(eventData.TargetId);
            if (target == null)
                return;

            //移动该用户组的过期名单到新的上级用户组中
            for (var i = 0; i < pageCount; i++)
            {
                // Each page gets its own pipeline and commit. If a later page fails, the earlier
                // pages stay moved.
                var pipeline = new RedisPipeline(ConnectionString);

                // With count 12001 and page 5000, pageCount is ceiling(2.4002) = 3. The offsets
                // are then 0, 5000 and 10000, each reading up to 5000 entries in ascending order.
                var list = bll.GetRangeAsc(eventData.MoweId, endTime, startTime, (int)(i * page), (int)page);

                foreach (var item in list)
                {
                    //删除源头的相应信息
                    pipeline.Pipeline.QueueCommand(client =>
                    {
                        // Removes the entry from the source sort's own set first, then from each
                        // of its ancestors' sets below.
                        client.RemoveItemFromSortedSet(GetSetId(eventData.SourceId), item.Key);
                    });

                    foreach (var sourceId in source.ParentPath)
                    {
                        // Guid.Empty entries in ParentPath are skipped, so no key is built or
                        // touched for an empty id.
                        if (sourceId == Guid.Empty)
                            continue;
                        //删除源头的相应信息
                        pipeline.Pipeline.QueueCommand(client =>
                        {
                            client.RemoveItemFromSortedSet(GetSetId(sourceId), item.Key);
                        });
                    }

                    //插入到目的地的相应信息
                    pipeline.Pipeline.QueueCommand(client =>
                    {
                        // The member keeps the score it had in the list read above, so moving the
                        // sort does not change the expiry.
                        client.AddItemToSortedSet(GetSetId(eventData.TargetId), item.Key, item.Value);
                    });

                    // The adds mirror the removals: the target sort's set, then each non-empty
                    // ancestor of the target.
                    foreach (var targetId in target.ParentPath)
                    {
                        if (targetId == Guid.Empty)
                            continue;
                        //插入到目的地的相应信息
                        pipeline.Pipeline.QueueCommand(client =>
                        {
                            client.AddItemToSortedSet(GetSetId(targetId), item.Key, item.Value);
                        });
                    }
                }
                // Committing per page limits how many commands are held in one pipeline.
                pipeline.Commit();
            }
        }

        #endregion 用户移动时处理

        #region 删除设备处理事件

        /// <summary>
        /// 删除设备处理事件
        /// </summary>
        /// <param name="eventData"></param>
        public void HandleEvent(DeleteDeviceEvent eventData)
        {
            var rep = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUserSort();
            var user = rep.Load(eventData.SortId);
            if (user == null)
                return;
            var idList = new List<Guid>();
            idList.AddRange(user.ParentPath);
            idList.Add(user.Id);

            var pipeline = new RedisPipeline(ConnectionString);
            // Removes each device key from the sort's own set and from each ancestor's set.
            // Removing a key that is not in a set leaves that set as it was.
            foreach (var items in eventData.Datas)
            {
                foreach (var id in idList)
                {
                    var setid = GetSetId(id);
                    pipeline.Pipeline.QueueCommand(client =>
                    {
                        client.RemoveItemFromSortedSet(setid, items.Key);
                    });
                }
            }
            pipeline.Commit();
        }

        #endregion 删除设备处理事件

        #region 移动设备处理事件

        /// <summary>
        /// 移动设备处理事件
        /// </summary>
        /// <param name="eventData"></param>
        public void HandleEvent(MoveDeviceEvent eventData)
        {
            //先获取需要处理的用户组数据
            var sourceIdDic = new Dictionary<Guid, List<string>>();
            // Groups device ids by their source sort, so each source is loaded once even when many
            // moved devices share it.
            foreach (var macid in eventData.Datas)
            {
                List<string> macList;
                if (!sourceIdDic.TryGetValue(macid.Value.SourceId, out macList))
                {
                    macList = new List<string>();
                    sourceIdDic[macid.Value.SourceId] = macList;
                }
                macList.Add(macid.Value.MacId);
            }
            var pipeline = new RedisPipeline(ConnectionString);
            foreach (var sourceItems in sourceIdDic)
            {
                // A source that cannot be loaded is skipped. Its devices stay in their old sets,
                // while devices from other sources are still removed.
                var repUserSort = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUserSort();
                var source = repUserSort.Load(sourceItems.Key);
                if (source == null)
                    continue;
                var idList = new List<Guid>();
                idList.AddRange(source.ParentPath);
                idList.Add(source.Id);

                foreach (var macid in sourceItems.Value)
                {
                    foreach (var id in idList)
                    {
                        // Empty ids in the chain are skipped here and in the add loop below, so no
                        // key is formed from Guid.Empty.
                        if (id == Guid.Empty)
                            continue;
                        var setid = GetSetId(id);
                        pipeline.Pipeline.QueueCommand(client =>
                        {
                            client.RemoveItemFromSortedSet(setid, macid);
                        });
                    }
                }
            }
            // The removals are committed before the target is loaded. If the target is missing,
            // the devices stay removed from their old sets and are added nowhere.
            pipeline.Commit();

            // A new pipeline is needed because the first one has already been committed.
            pipeline = new RedisPipeline(ConnectionString);

            var repUserSort1 = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUserSort();
            var target = repUserSort1.Load(eventData.MoveToId);
            if (target == null)
                return;

            var idList1 = new List<Guid>();
            idList1.AddRange(target.ParentPath);
            idList1.Add(target.Id);

            // The adds use each pair's Key as the member, while the removals above used
            // Value.MacId. The score is each device's own BlockTime rather than one shared time.
            foreach (var macidKeyValue in eventData.Datas)
            {
                foreach (var id in idList1)
                {
                    if (id == Guid.Empty)
                        continue;
                    var setid = GetSetId(id);
                    pipeline.Pipeline.QueueCommand(client =>
                    {
                        client.AddItemToSortedSet(setid, macidKeyValue.Key, macidKeyValue.Value.BlockTime.GetTime());
                    });
                }
            }
            pipeline.Commit();
        }

        #endregion 移动设备处理事件
    }
}
