/*
 * After a sort node is moved, this rebuilds ParentPath and deepth for every node below it. The
 * work is done only when the moved node is flagged as a parent. All descendants are gathered, then
 * grouped by stored depth and handled from shallowest to deepest, so each parent's path is already
 * rebuilt before its children copy it. Each node's path becomes its parent's path plus the
 * parent's id, and its depth becomes the parent's depth plus one.
 */
using Raldatro.Framework.Repositories.Extended;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.Events.Datas.TwoCharge;
using Raldatro.GpsBasicsBll.Events.Datas.Users;
using Raldatro.GpsBasicsBll.Events.Datas.UserSorts;
using Raldatro.GpsBasicsBll.Optimization;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Enclosure;
using Raldatro.LocationService.Dtos;
using Raldatro.GpsBasicsBll.Enclosure;
using Raldatro.Framework.ToolKit.Event;

namespace Raldatro.GpsBasicsBll.Events.HandleEvents
{
    /// <summary>
    /// 重建ParentPath
    /// </summary>
    public class GpsUserSortParentPathHandleEvent : IEventHandler<MoveGpsUserSortEvent>
    {
        public void HandleEvent(MoveGpsUserSortEvent eventData)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserSortRepository = repositoryFactory.CreateGpsUserSort();
            var moveEntity = gpsUserSortRepository.Load(eventData.MoweId);
            // A node without children has no descendant paths to repair, so the method returns
            // before querying.
            if (!moveEntity.ParentNode)
                return;
            // Matching on ParentPath finds descendants at every level, not just direct children.
            // The moved node is added to the list so that its children can find it as their
            // parent.
            var list = gpsUserSortRepository.Query().Where(c => c.ParentPath.Contains(eventData.MoweId)).ToList();
            list.Add(moveEntity);
            // group holds the nodes for each old depth, and id maps each node's Id to the node.
            // The HashSet collects the distinct depths, which are sorted next.
            var group = new Dictionary<int, List<GpsUserSort>>();
            var id = new Dictionary<Guid, GpsUserSort>();
            var i = new HashSet<int>();
            foreach (var key in list)
            {
                List<GpsUserSort> gpslist;
                if (!group.TryGetValue(key.deepth, out gpslist))
                {
                    gpslist = new List<GpsUserSort>();
                    group.Add(key.deepth, gpslist);
                }
                gpslist.Add(key);
                id[key.Id] = key;
                if (!i.Contains(key.deepth))
                {
                    i.Add(key.deepth);
                }
            }
            // Ascending order is what makes the rebuild correct. Example: moved M has path [R,B]
            // and depth 2. Its child C becomes [R,B,M] with depth 3, and grandchild G becomes
            // [R,B,M,C] with depth 4.
            var deepths = i.OrderBy(o => o).ToList();
            foreach (var deep in deepths)
            {
                List<GpsUserSort> list2;
                if (!group.TryGetValue(deep, out list2))
                {
                    continue;
                }
                foreach (var entity in list2)
                {
                    GpsUserSort entity2;
                    // The moved node's own parent is outside this set, so the moved node is
                    // skipped here. Its current ParentPath and deepth are used as they stand.
                    if (!id.TryGetValue(entity.ParentID, out entity2))
                    {
                        continue;
                    }
                    // A new list is built for the node, so its path never shares a list object
                    // with its parent's.
                    entity.ParentPath = new List<Guid>();
                    entity.ParentPath.AddRange(entity2.ParentPath);
                    entity.ParentPath.Add(entity2.Id);
                    entity.deepth = entity2.deepth + 1;
                    gpsUserSortRepository.Update(entity);
                }
            }
            // All the rebuilt nodes are committed together, once.
            repositoryFactory.GetUnitOfWork().Commit();
        }
    }
}
