/*
 * Keeps per-group SIM card counters in Redis in step with SIM adds, moves and deletes and with
 * group moves and deletes. A group's hash, keyed by GetHashId, holds totalSIMCount for cards
 * directly in that group and SimTotalQuantity, which is also changed on every id in the group's
 * ParentPath. Each handler loads groups through the repository factory and queues signed
 * increments on one RedisPipeline. It sends them together with a single Commit at the end, so a
 * return before Commit leaves Redis untouched. Group deletion is passed on to GpsUserSortBll.
 */
namespace Raldatro.GpsBasicsBll.Events.HandleEvents
{
    using Raldatro.Framework.Repositories;
    using Raldatro.Framework.Repositories.Extended;
    using Raldatro.Framework.ToolKit.Event;
    using Raldatro.GpsBasicsBll.Events.Datas.Sims;
    using Raldatro.GpsBasicsBll.Events.Datas.UserSorts;
    using Raldatro.GpsModel;
    using Raldatro.LocationService.Infrastructure;
    using ServiceStack.Redis;
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using Framework.Infrastructure;

    /// <summary>
    /// 车辆SIM卡计数处理
    /// </summary>
    public class GpsUserSortSimCountHandleEvent
        : IEventHandler<AddSimEvent>
        , IEventHandler<MoveSimEvent>
        , IEventHandler<DeleteSimEvent>
        , IEventHandler<DeleteGpsUserSortEvent>
        , IEventHandler<MoveGpsUserSortEvent>
    {
        /// <summary>
        /// sim字段名称
        /// </summary>
        private static readonly string SimTotalCount = "SimTotalQuantity";

        /// <summary>
        /// 全部sim字段名称
        /// </summary>
        private static readonly string TotalSimCount = "totalSIMCount";

        /// <summary>
        /// 计数数据库连接字符串
        /// </summary>
        private static readonly string ConnectionString = Config.GpsUserSortCountConnectionString;

        /// <summary>
        /// 计数Key前缀
        /// </summary>
        private static readonly string Prefix = string.Format("{0}.Arithmometer", typeof(GpsUserSort).FullName);

        /// <summary>
        /// The key is Prefix, a colon and the group Guid; the prefix matches the QR code handler's,
        /// so both handlers write fields into the same hash per group.
        /// </summary>
        private string GetHashId(Guid id)
        {
            return string.Format("{0}:{1}", Prefix, id.ToString());
        }

        public void HandleEvent(AddSimEvent eventData)
        {
            //没有Sim卡
            if (eventData.Datas.Count == 0) return;

            //加载用户分组
            var userSort = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUserSort().Load(eventData.SortId);

            //车辆分组不存在
            if (userSort == null) return;

            var addCount = eventData.Datas.Count;

            var pipeline = new RedisPipeline(ConnectionString);

            // For example, 4 cards added to C, whose ParentPath is [A, B], give totalSIMCount on C
            // +4 and SimTotalQuantity on A, B and C +4 each.
            pipeline.Pipeline.QueueCommand(client =>
            {
                //此组下的Sim卡总数增加
                client.IncrementValueInHash(this.GetHashId(userSort.Id), TotalSimCount, addCount);
            });

            //获取所有祖宗分组，含自己
            var sortIds = new List<Guid>();
            sortIds.AddRange(userSort.ParentPath);
            sortIds.Add(userSort.Id);

            // There is no Guid.Empty check in this loop, so every id in the list is incremented,
            // unlike in the move handlers.
            foreach (var id in sortIds)
            {
                pipeline.Pipeline.QueueCommand(client =>
                {
                    client.IncrementValueInHash(this.GetHashId(id), SimTotalCount, addCount);
                });
            }

            pipeline.Commit();
        }

        public void HandleEvent(MoveSimEvent eventData)
        {
            //没有sim卡
            if (eventData.Datas.Count == 0) return;

            //按原组员id分组
            var sourceMap = new Dictionary<Guid, List<string>>();
            // Counts moved cards per source group; SimId values are collected, but only each
            // list's Count is used. For example, 3 cards from X and 1 from Y give X −3, Y −1 and
            // the target +4.
            foreach (var item in eventData.Datas)
            {
                List<string> ids;
                if (!sourceMap.TryGetValue(item.Value.SourceId, out ids))
                {
                    ids = new List<string>();
                    sourceMap[item.Value.SourceId] = ids;
                }
                ids.Add(item.Value.SimId);
            }

            //管道
            var pipeline = new RedisPipeline(ConnectionString);

            //原组
            foreach (var item in sourceMap)
            {
                //加载用户分组
                var sourceUserSort = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUserSort().Load(item.Key);

                //车辆分组不存在
                if (sourceUserSort == null) { continue; }

                // Declared on each loop pass, so each queued lambda captures its own source's
                // count rather than the last one.
                var count = item.Value.Count;

                pipeline.Pipeline.QueueCommand(client =>
                {
                    //此组下的Sim卡总数减少
                    client.IncrementValueInHash(this.GetHashId(sourceUserSort.Id), TotalSimCount, -count);
                });

                //获取所有祖宗分组，含自己
                var sortIds = new List<Guid>();
                sortIds.AddRange(sourceUserSort.ParentPath);
                sortIds.Add(sourceUserSort.Id);

                foreach (var id in sortIds)
                {
                    //跳过匿名分组
                    if (id == Guid.Empty) { continue; }

                    pipeline.Pipeline.QueueCommand(client =>
                    {
                        client.IncrementValueInHash(this.GetHashId(id), SimTotalCount, -count);
                    });
                }
            }

            //目标组加载
            var targetUserSort = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUserSort().Load(eventData.MoveToId);

            //目标组
            if (targetUserSort == null) { return; }

            //总移动数量
            var totalCount = eventData.Datas.Count;

            // For this event MoveToId is the target. Its increment is the full Datas count, even
            // when a source group was missing and its share was never subtracted. A missing target
            // returns just above without Commit, so the source decrements are dropped too.
            pipeline.Pipeline.QueueCommand(client =>
            {
                client.IncrementValueInHash(this.GetHashId(targetUserSort.Id), TotalSimCount, totalCount);
            });

            //获取所有祖宗分组，含自己
            var targetIds = new List<Guid>();
            targetIds.AddRange(targetUserSort.ParentPath);
            targetIds.Add(targetUserSort.Id);

            foreach (var id in targetIds)
            {
                //跳过匿名分组
                if (id == Guid.Empty) { continue; }

                pipeline.Pipeline.QueueCommand(client =>
                {
                    client.IncrementValueInHash(this.GetHashId(id), SimTotalCount, totalCount);
                });
            }

            // All increments queued by both loops are sent here together.
            pipeline.Commit();
        }

        public void HandleEvent(DeleteSimEvent eventData)
        {
            // Mirrors AddSimEvent with negated amounts: the direct field on SortId's group and the
            // rolled-up field on it and its ancestors each drop by the number of deleted cards.
            // For example, 2 deleted from C with path [A, B] give C's totalSIMCount −2 and
            // SimTotalQuantity −2 on A, B and C.
            var count = eventData.Datas.Count;

            //没有Sim卡
            if (count == 0) return;

            //加载用户分组
            var userSort = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUserSort().Load(eventData.SortId);

            //车辆分组不存在
            if (userSort == null) return;

            var pipeline = new RedisPipeline(ConnectionString);

            pipeline.Pipeline.QueueCommand(client =>
             {
                 //此组下的Sim卡总数减少
                 client.IncrementValueInHash(this.GetHashId(userSort.Id), TotalSimCount, -count);
             });

            //获取所有祖宗分组，含自己
            var sortIds = new List<Guid>();
            sortIds.AddRange(userSort.ParentPath);
            sortIds.Add(userSort.Id);

            // As in the add handler, Guid.Empty is not skipped here.
            foreach (var id in sortIds)
            {
                pipeline.Pipeline.QueueCommand(client =>
                {
                    client.IncrementValueInHash(this.GetHashId(id), SimTotalCount, -count);
                });
            }

            pipeline.Commit();
        }

        public void HandleEvent(DeleteGpsUserSortEvent eventData)
        {
            // Clearing counters of the deleted group is handed to
            // GpsUserSortBll.RemoveeArithmomete with the group's id.
            new UserSort.GpsUserSortBll().RemoveeArithmomete(eventData.Id);
        }

        public void HandleEvent(MoveGpsUserSortEvent eventData)
        {
            //原组的Sim卡总数
            var count = (int)new UserSort.GpsUserSortBll().GetUserSortCount(eventData.MoweId).SimTotalQuantity;

            // count is the rolled-up SIM total of the moved group MoweId, cast to int; zero or
            // less ends the handler with nothing queued.
            if (count <= 0) { return; }

            var ur = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUserSort();

            //原组
            var sourceUserSort = ur.Load(eventData.SourceId);
            // A missing source group returns before the pipeline is built, so nothing is sent.
            if (sourceUserSort == null) { return; }

            //获取所有祖宗分组，含自己
            var sourceIds = new List<Guid>();
            sourceIds.AddRange(sourceUserSort.ParentPath);
            sourceIds.Add(sourceUserSort.Id);

            var pipeline = new RedisPipeline(ConnectionString);

            //原组减
            foreach (var id in sourceIds)
            {
                //跳过匿名分组
                if (id == Guid.Empty) { continue; }

                // Only SimTotalQuantity is shifted; totalSIMCount stays as it is on every group.
                // For example, a moved group holding 6 cards, with SourceId chain [A, B] and
                // TargetId chain [A, D], gives A −6 then +6, B −6 and D +6.
                pipeline.Pipeline.QueueCommand(client =>
                {
                    client.IncrementValueInHash(this.GetHashId(id), SimTotalCount, -count);
                });
            }

            //目标分组
            var targetUserSort = ur.Load(eventData.TargetId);

            // A missing target returns without Commit, so the source decrements queued above are
            // discarded.
            if (targetUserSort == null) { return; }

            //获取所有祖宗分组，含自己
            var targetIds = new List<Guid>();
            targetIds.AddRange(targetUserSort.ParentPath);
            targetIds.Add(targetUserSort.Id);

            //目标组加
            foreach (var id in targetIds)
            {
                //跳过匿名分组
                if (id == Guid.Empty) { continue; }

                pipeline.Pipeline.QueueCommand(client =>
                {
                    client.IncrementValueInHash(this.GetHashId(id), SimTotalCount, count);
                });
            }

            // Sends the source decrements and target increments in one batch.
            pipeline.Commit();
        }
    }
}
