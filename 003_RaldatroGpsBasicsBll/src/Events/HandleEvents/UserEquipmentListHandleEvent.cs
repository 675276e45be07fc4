/*
 * Keeps per-category Redis sorted sets of device keys in step with category and device events.
 * Each category id maps to one set named from the configured prefix and the id. A device sits in
 * its own category's set and in the set of each id on that category's ParentPath. Each handler
 * loads categories through the repository factory, queues removals and additions on a
 * RedisPipeline, then commits it. When something moves, removals come before additions, and scores
 * come from existing set entries or from each device's heart time.
 */
using Raldatro.Framework.Repositories.Extended;
using Raldatro.Framework.ToolKit.Event;
using Raldatro.GpsBasicsBll.Events.Datas.UserSorts;
using Raldatro.GpsBasicsBll.Events.Datas.Users;
using Raldatro.GpsBasicsBll.Optimization.EquipmentList;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using ServiceStack.Redis;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Events.HandleEvents
{
    /// <summary>
    /// 用户Gps列表的处理事件
    /// </summary>
    public class UserEquipmentListHandleEvent :
        IEventHandler<DeleteDeviceEvent>,
        IEventHandler<DeleteGpsUserSortEvent>,
        IEventHandler<MoveGpsUserSortEvent>,
        IEventHandler<MoveDeviceEvent>
    {
        /// <summary>
        /// 获取id
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        private string GetSetId(Guid userid)
        {
            // Builds the key as prefix, colon, id, so prefix P and id G give "P:G". Every handler
            // therefore reaches the same key for one id.
            return string.Format("{0}:{1}", ConnectionString, userid);
        }
        /// <summary>
        /// Serves both as the key prefix in GetSetId and as the connection setting passed to each
        /// RedisPipeline.
        /// </summary>
        private static readonly string ConnectionString = Config.OnOrOffLineListConnectionString;//上下线REDIS配置
        /// <summary>
        /// 处理用户删除事件
        /// </summary>
        /// <param name="eventData"></param>
        public void HandleEvent(DeleteGpsUserSortEvent eventData)
        {
            // Clearing the sets of a deleted category is left to UserEquipmentListBLL.DeleteUser,
            // keyed by the event's Id; no pipeline is used here.
            new UserEquipmentListBLL().DeleteUser(eventData.Id);
        }
        /// <summary>
        /// 处理用户移动事件
        /// </summary>
        /// <param name="eventData"></param>
        public void HandleEvent(MoveGpsUserSortEvent eventData)
        {
            var userEquipmentListBLL = new UserEquipmentListBLL();
            // The score bounds run from 0 to a time 500 years ahead, so the count and the range
            // reads take in every entry whatever its score.
            long min = 0;
            long max = DateTime.Now.AddYears(500).GetTime();
            var count = userEquipmentListBLL.GetCount(eventData.MoweId, min, max);
            double batchCount = 5000;
            // Pages hold 5000 each. A count of 12000 gives 12000/5000 = 2.4, rounded up to 3 pages
            // at offsets 0, 5000 and 10000. Because batchCount is a double, the division keeps its
            // fraction.
            var page = Math.Ceiling(count / batchCount);
            var sortRepository = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUserSort();
            var sourceSort = sortRepository.Load(eventData.SourceId);
            // A missing source or target category ends the move before any Redis write.
            if (sourceSort == null)
                return;
            var targetSort = sortRepository.Load(eventData.TargetId);
            if (targetSort == null)
                return;
            for (int i = 0; i < page; i++)
            {
                // A fresh pipeline per page keeps each commit to one page of devices. Pages
                // already committed stay applied if a later page fails.
                var pipeline = new RedisPipeline(ConnectionString);
                // Reads one page from the set for MoweId in descending score order. Each pair
                // holds the device key and its score, and that score is reused when adding to the
                // target sets.
                var pairs = userEquipmentListBLL.GetRangeDesc(eventData.MoweId, min, max, (int)(i * batchCount), (int)batchCount);
                foreach (var item in pairs)
                {
                    pipeline.Pipeline.QueueCommand(client => client.RemoveItemFromSortedSet(GetSetId(eventData.SourceId), item.Key));//从源删除
                    // The device also leaves every ancestor of the source, so parent sets stop
                    // holding it.
                    foreach (var sourceId in sourceSort.ParentPath)
                    {
                        if (sourceId == Guid.Empty) continue;//空解析无意义
                        pipeline.Pipeline.QueueCommand(client => client.RemoveItemFromSortedSet(GetSetId(sourceId), item.Key));//从源父级删除
                    }
                    pipeline.Pipeline.QueueCommand(client => client.AddItemToSortedSet(GetSetId(eventData.TargetId), item.Key, item.Value));//添加到目标
                    // The device is added with the same score to every ancestor of the target.
                    foreach (var targetId in targetSort.ParentPath)
                    {
                        if (targetId == Guid.Empty) continue;//空解析无意义
                        pipeline.Pipeline.QueueCommand(client => client.AddItemToSortedSet(GetSetId(targetId), item.Key, item.Value));//添加到目标父级
                    }
                }
                pipeline.Commit();
            }
        }
        /// <summary>
        /// 处理删除设备事件
        /// </summary>
        /// <param name="eventData"></param>
        public void HandleEvent(DeleteDeviceEvent eventData)
        {
            var sort = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUserSort().Load(eventData.SortId);
            if (sort == null)
                return;
            var setIds = new List<Guid>();
            setIds.AddRange(sort.ParentPath);
            // The category's own id is appended after its ancestors, so the device leaves every
            // set on the path.
            setIds.Add(sort.Id);
            var pipeline = new RedisPipeline(ConnectionString);
            foreach (var items in eventData.Datas)
            {
                foreach (var setid in setIds)
                {
                    // The key string is built before queueing, so the lambda captures a finished
                    // value.
                    var currentSetId = GetSetId(setid);//获取set集合id
                    pipeline.Pipeline.QueueCommand(client => client.RemoveItemFromSortedSet(currentSetId, items.Key));//从原分类中删除
                }
            }
            pipeline.Commit();
        }
        /// <summary>
        /// 移动设备事件处理
        /// </summary>
        /// <param name="eventData"></param>
        public void HandleEvent(MoveDeviceEvent eventData)
        {
            // With no devices there are no category loads and no Redis traffic.
            if (eventData.Datas.Count == 0)
                return;
            // Groups MacIds by source category so each source category is loaded once. For
            // example, five devices from two categories cost two loads.
            var calIdAndMacIds = new Dictionary<Guid, List<string>>();
            foreach (var item in eventData.Datas)
            {
                List<string> list;
                if (!calIdAndMacIds.TryGetValue(item.Value.SourceId, out list))
                {
                    list = new List<string>();
                    calIdAndMacIds[item.Value.SourceId] = list;//需要清除key
                }
                list.Add(item.Value.MacId);
            }
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var pipeline = new RedisPipeline(ConnectionString);
            foreach (var item in calIdAndMacIds)
            {
                var sort = repositoryFactory.CreateGpsUserSort().Load(item.Key);
                if (sort == null)
                    continue;
                var setIds = new List<Guid>();
                setIds.AddRange(sort.ParentPath);
                setIds.Add(sort.Id);
                foreach (var macid in item.Value)
                {
                    foreach (var setid in setIds)
                    {
                        if (setid == Guid.Empty) continue;
                        var currentSetId = GetSetId(setid);//获取set集合id
                        pipeline.Pipeline.QueueCommand(client => client.RemoveItemFromSortedSet(currentSetId, macid));//从关系中依次往上移除key
                    }
                }
            }
            // Removals are committed on their own before the target is loaded. If the target is
            // missing, the devices end up in no set at all.
            pipeline.Commit();
            pipeline = new RedisPipeline(ConnectionString);
            var targetSort = repositoryFactory.CreateGpsUserSort().Load(eventData.MoveToId);
            if (targetSort == null)
                return;
            var targetSetIds = new List<Guid>();
            targetSetIds.AddRange(targetSort.ParentPath);
            targetSetIds.Add(targetSort.Id);
            // Statuses are loaded in one batch, keyed by the event's device keys.
            var statusDict = new GpsStatusBll().LoadDict(eventData.Datas.Keys.ToArray());//批量加载设备状态
            foreach (var macidKeyValue in eventData.Datas)
            {
                GpsStatus stat;
                // A device with no status or no heart time is not added to the target sets,
                // because its score would be that heart time.
                if (!statusDict.TryGetValue(macidKeyValue.Key, out stat) || !stat.HeartTime.HasValue)
                    continue;
                foreach (var setid in targetSetIds)
                {
                    if (setid == Guid.Empty) continue;
                    var currentSetId = GetSetId(setid);//获取set集合id
                    // The score is the heart time converted with GetTime, the same conversion that
                    // produces the range bounds in the category move.
                    pipeline.Pipeline.QueueCommand(client => client.AddItemToSortedSet(currentSetId, macidKeyValue.Key, stat.HeartTime.Value.GetTime()));
                }
            }
            pipeline.Commit();
        }
    }
}
