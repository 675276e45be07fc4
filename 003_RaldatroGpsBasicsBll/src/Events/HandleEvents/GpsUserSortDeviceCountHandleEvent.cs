/*
 * Keeps per-group device counters in Redis up to date when devices are added, deleted or moved and
 * when groups are moved or deleted. Each group has one hash with two fields: a direct device
 * count, changed only on the group itself, and a subtree total, changed on the group and on every
 * id in its ParentPath. Each handler loads the affected groups through the repository, queues hash
 * increments on its own RedisPipeline and calls Commit once at the end, so a handler that returns
 * early never reaches Commit. Counter cleanup for a deleted group is handed to GpsUserSortBll.
 */
using System;
using System.Collections.Generic;
using Raldatro.Framework.Infrastructure;
using Raldatro.Framework.Repositories.Extended;
using Raldatro.Framework.ToolKit.Event;
using Raldatro.GpsBasicsBll.Events.Datas.UserSorts;
using Raldatro.GpsBasicsBll.Events.Datas.Users;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.Events.HandleEvents
{
    /// <summary>
    /// 处理已删除设备事件
    /// </summary>
    public class GpsUserSortDeviceCountHandleEvent : IEventHandler<DeleteDeviceEvent>, IEventHandler, IEventHandler<AddDeviceEvent>, IEventHandler<DeleteGpsUserSortEvent>, IEventHandler<MoveGpsUserSortEvent>, IEventHandler<MoveDeviceEvent>
    {
        /// <summary>
        /// Hash field for the subtree total. Every ancestor is bumped along with the group, so this
        /// counts the group's devices plus those of all its descendants.
        /// </summary>
        private static readonly string EquipmentTotalCount = "EquipmentTotalQuantity";

        /// <summary>
        /// Hash field for devices attached directly to the group. Only the group's own hash ever
        /// changes it.
        /// </summary>
        private static readonly string TotalMacCount = "totalMacCount";

        private static readonly string ConnectionString = Config.GpsUserSortCountConnectionString;
        /// <summary>
        /// Combined with a group id in GetHashId, this gives keys of the form "&lt;GpsUserSort full
        /// type name&gt;.Arithmometer:&lt;group guid&gt;".
        /// </summary>
        private static readonly string Prefix = string.Format("{0}.Arithmometer", typeof(GpsUserSort).FullName);

        private string GetHashId(Guid id)
        {
            return string.Format("{0}:{1}", Prefix, id.ToString());
        }

        /// <summary>
        /// 添加设备时计量相关信息
        /// </summary>
        /// <param name="eventData"></param>
        public void HandleEvent(AddDeviceEvent eventData)
        {
            // An empty batch has nothing to count, so no group load or Redis round trip happens.
            if (eventData.Datas.Count == 0)
                return;

            //加载树组节点，没有该组则不用更新计量
            var userSort = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUserSort().Load(eventData.SortId);
            // Without a loaded group there is no ParentPath to walk, so no counter is touched.
            if (userSort == null)
                return;
     
            // Example: adding 3 devices to group C whose ParentPath is [A, B] gives
            // C.totalMacCount +3 and EquipmentTotalQuantity +3 on A, B and C.
            var count = eventData.Datas.Count;
            RedisPipeline redisPipeline = new RedisPipeline(ConnectionString);
            redisPipeline.Pipeline.QueueCommand(client => {
                client.IncrementValueInHash(GetHashId(userSort.Id), TotalMacCount, count);
            });

            // The chain is the group's ancestors followed by the group itself, so the subtree
            // total changes on every level above the new devices.
            List<Guid> userSortIds = new List<Guid>();
            userSortIds.AddRange(userSort.ParentPath);
            userSortIds.Add(userSort.Id);
            foreach (var item in userSortIds)
            {
                redisPipeline.Pipeline.QueueCommand(client => {
                    client.IncrementValueInHash(GetHashId(item), EquipmentTotalCount, count);
                });
            }
            // Sends all queued increments together. Nothing is written to Redis before this call.
            redisPipeline.Commit();
        }

        /// <summary>
        /// 删除设备时计量相关信息
        /// </summary>
        /// <param name="eventData"></param>
        public void HandleEvent(DeleteDeviceEvent eventData)
        {
            if (eventData.Datas.Count == 0)
                return;

            //加载树组节点，没有该组则不用更新计量
            var userSort = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUserSort().Load(eventData.SortId);
            if (userSort == null)
                return;
         

            // This mirrors the add handler with negated counts. Removing 2 devices from C with
            // ParentPath [A, B] gives C.totalMacCount -2 and EquipmentTotalQuantity -2 on A, B and
            // C.
            var count = eventData.Datas.Count;
            RedisPipeline redisPipeline = new RedisPipeline(ConnectionString);
            redisPipeline.Pipeline.QueueCommand(client =>
            {
                client.IncrementValueInHash(GetHashId(userSort.Id), TotalMacCount, -count);
            });

            List<Guid> userSortIds = new List<Guid>();
            userSortIds.AddRange(userSort.ParentPath);
            userSortIds.Add(userSort.Id);
            foreach (var item in userSortIds)
            {
                redisPipeline.Pipeline.QueueCommand(client =>
                {
                    client.IncrementValueInHash(GetHashId(item), EquipmentTotalCount, -count);
                });
            }
            redisPipeline.Commit();

        }

        /// <summary>
        /// 删除树结构计量相关
        /// </summary>
        /// <param name="eventData"></param>
        public void HandleEvent(DeleteGpsUserSortEvent eventData)
        {
            GpsUserSortBll bll = new GpsUserSortBll();

            // Removal of the deleted group's counters is delegated to GpsUserSortBll, so no
            // pipeline is used here.
            bll.RemoveeArithmomete(eventData.Id);
        }

        /// <summary>
        /// 移动树的时候计量
        /// </summary>
        /// <param name="eventData"></param>
        public void HandleEvent(MoveGpsUserSortEvent eventData)
        {
            GpsUserSortBll bll = new GpsUserSortBll();
            // The moved group's subtree total is the amount shifted from the old ancestor chain to
            // the new one. Its own two fields stay as they are, because its contents do not
            // change.
            var count = (int)bll.GetUserSortCount(eventData.MoweId).EquipmentTotalQuantity;

            //跳过所有组都没有设备的情况
            if (count <= 0)
                return;

            var repo = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUserSort();

            //计算源组 设备数量
            //获取树结构
            var sourceTree = repo.Load(eventData.SourceId);
            if (sourceTree == null)
                return;
         
            List <Guid> sourceIds = new List<Guid>();
            sourceIds.AddRange(sourceTree.ParentPath);
            sourceIds.Add(sourceTree.Id);

            // Source decrements are queued before the target is loaded. Commit is only called once
            // the target also loads, so both sides go out together. Example: group X with 5
            // devices moved from P (path [R]) to Q (path [R]) gives R -5 then +5, P -5 and Q +5.
            RedisPipeline redisPipeline = new RedisPipeline(ConnectionString);
            foreach (var item in sourceIds)
            {
                // Path entries equal to Guid.Empty get no counter.
                if (item == Guid.Empty)
                    continue;

                redisPipeline.Pipeline.QueueCommand(client =>
                {
                    client.IncrementValueInHash(GetHashId(item), EquipmentTotalCount, -count);
                });
            }


            //计算目标组 设备数量
            //获取树结构
            var targetTree = repo.Load(eventData.TargetId);
            if (targetTree == null)
                return;

            List<Guid> targetIds = new List<Guid>();
            targetIds.AddRange(targetTree.ParentPath);
            targetIds.Add(targetTree.Id);

            foreach (var item in targetIds)
            {
                if (item == Guid.Empty)
                    continue;

                redisPipeline.Pipeline.QueueCommand(client =>
                {
                    client.IncrementValueInHash(GetHashId(item), EquipmentTotalCount, count);
                });
            }
            redisPipeline.Commit();
        }

        /// <summary>
        /// 移动设备计量
        /// </summary>
        /// <param name="eventData"></param>
        public void HandleEvent(MoveDeviceEvent eventData)
        {
            if (eventData.Datas.Count == 0)
                return;

            // The moved mac ids are grouped by source group, so each source needs one repository
            // load and one set of decrements.
            Dictionary<Guid, List<string>> pairs = new Dictionary<Guid, List<string>>();
            foreach (var pair in eventData.Datas)
            {
                List<string> macids;
                if (!pairs.TryGetValue(pair.Value.SourceId, out macids))
                {
                    macids = new List<string>();
                    pairs[pair.Value.SourceId] = macids;
                }
                macids.Add(pair.Value.MacId);
            }
            //获取服务代理实例
            var repo = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUserSort();
            RedisPipeline redisPipeline = new RedisPipeline(ConnectionString);

            //计算源组 设备数量与移动的设备总数
            foreach (var pair in pairs)
            {
                // A source group that fails to load is skipped, but its devices still count toward
                // the totalCount added to the target below.
                var sourceUserSort = repo.Load(pair.Key);
                if (sourceUserSort == null)
                    continue;

                // Declared inside the loop, so each queued lambda captures this iteration's count
                // and sourceUserSort.
                var count = pair.Value.Count;
                redisPipeline.Pipeline.QueueCommand(client => {
                    client.IncrementValueInHash(GetHashId(sourceUserSort.Id), TotalMacCount, -count);
                });

                List<Guid> sourceIds = new List<Guid>();
                sourceIds.AddRange(sourceUserSort.ParentPath);
                sourceIds.Add(sourceUserSort.Id);
      
                foreach (var item in sourceIds)
                {
                    if (item == Guid.Empty)
                        continue;

                    redisPipeline.Pipeline.QueueCommand(client =>
                    {
                        client.IncrementValueInHash(GetHashId(item), EquipmentTotalCount, -count);
                    });
                }

            }

            //加载目标树
            var targetUserSort = repo.Load(eventData.MoveToId);
            // When the target is missing, the method returns before Commit, so the source
            // decrements queued above are not committed.
            if (targetUserSort == null)
                return;
         
            //计算目标组 设备数量与移动设备总数
            var totalCount = eventData.Datas.Count;
            // Example: 2 devices from S1 and 1 from S2 moved to T give S1.totalMacCount -2, S2 -1
            // and T +3. An ancestor shared by all three nets -2 -1 +3 = 0.
            redisPipeline.Pipeline.QueueCommand(client =>
            {
                client.IncrementValueInHash(GetHashId(targetUserSort.Id), TotalMacCount, totalCount);
            });
        

            //统计目标 总的设备量
            List<Guid> targetIds = new List<Guid>();
            targetIds.AddRange(targetUserSort.ParentPath);
            targetIds.Add(targetUserSort.Id);
        
            foreach (var item in targetIds)
            {
                if (item == Guid.Empty)
                    continue;

                redisPipeline.Pipeline.QueueCommand(client =>
                {
                    client.IncrementValueInHash(GetHashId(item), EquipmentTotalCount, totalCount);
                });
            }

            redisPipeline.Commit();
        }

    }
}
