/*
 * Keeps per-group QR code counters in Redis in step with QR code adds and moves and with group
 * moves and deletes. Each group has one Redis hash, keyed by GetHashId, with a direct count field
 * for codes held by that group itself and a rolled-up field that is also changed on every id in
 * the group's ParentPath. Each handler loads the groups it needs through the repository factory
 * and queues signed hash increments on one RedisPipeline. It then sends them all with a single
 * Commit at the end, so a handler that returns before Commit sends nothing. Group deletion is
 * passed on to GpsUserSortBll.
 */
namespace Raldatro.GpsBasicsBll.Events.HandleEvents
{
    using Raldatro.Framework.Repositories;
    using Raldatro.Framework.Repositories.Extended;
    using Raldatro.Framework.ToolKit.Event;
    using Raldatro.GpsBasicsBll.Events.Datas.QRCodes;
    using Raldatro.GpsBasicsBll.Events.Datas.UserSorts;
    using Raldatro.GpsModel;
    using Raldatro.LocationService.Infrastructure;
    using ServiceStack.Redis;
    using System;
    using System.Collections.Generic;
    using Framework.Infrastructure;

    /// <summary>
    /// 车辆二维码计数处理
    /// </summary>
    public class GpsUserSortQRCodeCountHandleEvent
        : IEventHandler<DeleteGpsUserSortEvent>
        , IEventHandler<MoveGpsUserSortEvent>
        , IEventHandler<AddQrCodeEvent>
        , IEventHandler<MoveQrCodeEvent>
    {
        /// <summary>
        /// 二维码字段名称
        /// </summary>
        private static readonly string QrCodeTotalCount = "QrCodeTotalQuantity";

        /// <summary>
        /// 全部二维码字段名称
        /// </summary>
        private static readonly string TotalQrCodeCount = "totalQRCodeCount";

        /// <summary>
        /// 计数数据库连接字符串
        /// </summary>
        private static readonly string ConnectionString = Config.GpsUserSortCountConnectionString;

        /// <summary>
        /// 计数Key前缀
        /// </summary>
        private static readonly string Prefix = string.Format("{0}.Arithmometer", typeof(GpsUserSort).FullName);

        /// <summary>
        /// The key is Prefix, a colon and the group Guid in its default hyphenated form; the SIM
        /// handler builds the same key, so QR and SIM fields share each group's hash.
        /// </summary>
        private string GetHashId(Guid id)
        {
            return string.Format("{0}:{1}", Prefix, id.ToString());
        }

        public void HandleEvent(AddQrCodeEvent eventData)
        {
            //没有二维码
            if (eventData.Datas.Count == 0) return;

            //加载用户分组
            var userSort = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUserSort().Load(eventData.SortId);

            //车辆分组不存在
            if (userSort == null) return;

            var addCount = eventData.Datas.Count;

            var pipeline = new RedisPipeline(ConnectionString);

            // Only the group the codes were added to gets the direct count. For example, 3 codes
            // added to C, whose ParentPath is [A, B], raise totalQRCodeCount on C by 3 and
            // QrCodeTotalQuantity on A, B and C by 3 each.
            pipeline.Pipeline.QueueCommand(client =>
             {
                 //此组下的二维码总数增加
                 client.IncrementValueInHash(this.GetHashId(userSort.Id), TotalQrCodeCount, addCount);
             });

            //获取所有祖宗分组，含自己
            var sortIds = new List<Guid>();
            sortIds.AddRange(userSort.ParentPath);
            sortIds.Add(userSort.Id);

            // Every id in the list is incremented here, including Guid.Empty if ParentPath holds
            // it; the move handlers skip that id.
            foreach (var id in sortIds)
            {
                pipeline.Pipeline.QueueCommand(client =>
                {
                    client.IncrementValueInHash(this.GetHashId(id), QrCodeTotalCount, addCount);
                });
            }

            // Nothing reaches Redis before Commit; the earlier returns exit before any pipeline is
            // created.
            pipeline.Commit();
        }

        public void HandleEvent(MoveQrCodeEvent eventData)
        {
            //没有二维码
            if (eventData.Datas.Count == 0) return;

            //按原组员id分组
            var sourceMap = new Dictionary<Guid, List<long>>();

            // Groups the moved codes by the group they came from, so each source is decremented
            // once by its own share; only each list's Count is used later. For example, 3 codes
            // from X and 2 from Y give X −3, Y −2 and the target +5.
            foreach (var item in eventData.Datas)
            {
                List<long> ids;
                if (!sourceMap.TryGetValue(item.Value.SourceId, out ids))
                {
                    ids = new List<long>();
                    sourceMap[item.Value.SourceId] = ids;
                }
                ids.Add(item.Value.QrCodeId);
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

                // count is declared inside the loop, so each queued lambda keeps its own source's
                // value.
                var count = item.Value.Count;

                pipeline.Pipeline.QueueCommand(client =>
                {
                    //此组下的二维码总数减少
                    client.IncrementValueInHash(this.GetHashId(sourceUserSort.Id), TotalQrCodeCount, -count);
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
                        client.IncrementValueInHash(this.GetHashId(id), QrCodeTotalCount, -count);
                    });
                }
            }

            //目标组加载
            var targetUserSort = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUserSort().Load(eventData.TargetId);

            //目标组
            if (targetUserSort == null) { return; }

            //总移动数量
            var totalCount = eventData.Datas.Count;

            // The target gets the full Datas count, including codes whose source group failed to
            // load and so were never subtracted. A missing target returns just above without
            // Commit, which drops the queued source decrements as well.
            pipeline.Pipeline.QueueCommand(client =>
            {
                client.IncrementValueInHash(this.GetHashId(targetUserSort.Id), TotalQrCodeCount, totalCount);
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
                    client.IncrementValueInHash(this.GetHashId(id), QrCodeTotalCount, totalCount);
                });
            }

            pipeline.Commit();
        }

        public void HandleEvent(DeleteGpsUserSortEvent eventData)
        {
            // Clearing a deleted group's counters is left to GpsUserSortBll.RemoveeArithmomete,
            // called with the group's id.
            new UserSort.GpsUserSortBll().RemoveeArithmomete(eventData.Id);
        }

        public void HandleEvent(MoveGpsUserSortEvent eventData)
        {
            //原组的二维码总数
            var count = (int)new UserSort.GpsUserSortBll().GetUserSortCount(eventData.MoweId).QrCodeTotalQuantity;

            // count is the moved group's rolled-up QR total, read by MoweId and cast to int; a
            // total of zero or less means there is nothing to shift.
            if (count <= 0) { return; }

            var ur = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUserSort();

            //加载用户分组
            var sourceUserSort = ur.Load(eventData.SourceId);

            // A missing source returns before the pipeline exists, so the target is not raised
            // either.
            if (sourceUserSort == null) { return; }

            //获取所有祖宗分组，含自己
            var sourceIds = new List<Guid>();
            sourceIds.AddRange(sourceUserSort.ParentPath);
            sourceIds.Add(sourceUserSort.Id);

            var pipeline = new RedisPipeline(ConnectionString);

            // Only the rolled-up field moves, and no group's totalQRCodeCount changes. For
            // example, a group holding 10 codes, moved from a SourceId whose chain is [A, B] to a
            // TargetId whose chain is [A, D], gives A −10 then +10, B −10 and D +10.
            foreach (var id in sourceIds)
            {
                //跳过匿名分组
                if (id == Guid.Empty) { continue; }

                pipeline.Pipeline.QueueCommand(client =>
                {
                    client.IncrementValueInHash(this.GetHashId(id), QrCodeTotalCount, -count);
                });
            }

            //目标分组
            var targetUserSort = ur.Load(eventData.TargetId);

            // Returning here skips Commit, so the decrements queued above are not sent.
            if (targetUserSort == null) { return; }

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
                    client.IncrementValueInHash(this.GetHashId(id), QrCodeTotalCount, count);
                });
            }

            pipeline.Commit();
        }
    }
}
