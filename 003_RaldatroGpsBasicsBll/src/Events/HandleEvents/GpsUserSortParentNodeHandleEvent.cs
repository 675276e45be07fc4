/*
 * Keeps each sort node's ParentNode flag in line with whether it has children. When a node gets a
 * new child, the target is marked as a parent. After a delete or a move, the source node's flag is
 * worked out again from the number of rows whose ParentID equals SourceId. The flag is written
 * only when it differs from that count, and each handler ends with one commit.
 */
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.Events.Datas.Users;
using Raldatro.GpsBasicsBll.Events.Datas.UserSorts;
using Raldatro.GpsBasicsBll.Optimization;
using Raldatro.GpsModel.Enclosure;
using Raldatro.LocationService.Dtos;
using Raldatro.GpsBasicsBll.Enclosure;
using Raldatro.GpsModel;
using Raldatro.Framework.ToolKit.Event;

namespace Raldatro.GpsBasicsBll.Events.HandleEvents
{
    /// <summary>
    /// 重新设置父节点
    /// </summary>
    public class GpsUserSortParentNodeHandleEvent : IEventHandler<AddGpsUserSortEvent>, IEventHandler<MoveGpsUserSortEvent>, IEventHandler<DeleteGpsUserSortEvent>
    {
        /// <summary>
        /// TargetId is the node that receives the new child. It is marked as a parent only if it is
        /// not one already, and Update and Commit happen only then.
        /// </summary>
        public void HandleEvent(AddGpsUserSortEvent eventData)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserSortRepository = repositoryFactory.CreateGpsUserSort();
            var entity = gpsUserSortRepository.Load(eventData.TargetId);
            if (!entity.ParentNode)
            {
                entity.ParentNode = true;
                gpsUserSortRepository.Update(entity);
                repositoryFactory.GetUnitOfWork().Commit();
            }
        }

        public void HandleEvent(DeleteGpsUserSortEvent eventData)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserSortRepository = repositoryFactory.CreateGpsUserSort();
            var sourceEntity = gpsUserSortRepository.Load(eventData.SourceId);
            // The count reads the ParentID values the store holds at this point. Example: c = 2
            // with the flag false sets it to true. c = 0 with the flag true clears it. In any
            // other case the entity is not updated.
            var c = gpsUserSortRepository.Query().Count(o => o.ParentID == eventData.SourceId);
            if (c > 0 && !sourceEntity.ParentNode)
            {
                sourceEntity.ParentNode = true;
                gpsUserSortRepository.Update(sourceEntity);
            }
            else if (c == 0 && sourceEntity.ParentNode)
            {
                sourceEntity.ParentNode = false;
                gpsUserSortRepository.Update(sourceEntity);
            }
            // Commit runs even when neither branch changed anything.
            repositoryFactory.GetUnitOfWork().Commit();
        }

        /// <summary>
        /// A move affects two nodes. The target gains a child, so it is marked as a parent. The
        /// source may have lost its last child, so its flag is checked again.
        /// </summary>
        public void HandleEvent(MoveGpsUserSortEvent eventData)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserSortRepository = repositoryFactory.CreateGpsUserSort();
            var targetEntity = gpsUserSortRepository.Load(eventData.TargetId);
            var sourceEntity = gpsUserSortRepository.Load(eventData.SourceId);
            if (!targetEntity.ParentNode)
            {
                targetEntity.ParentNode = true;
                gpsUserSortRepository.Update(targetEntity);
            }

            // If the moved node was the source's only child and the store already shows the move,
            // c is 0 and the source's flag is cleared.
            var c = gpsUserSortRepository.Query().Count(o => o.ParentID == eventData.SourceId);
            if (c > 0 && !sourceEntity.ParentNode)
            {
                sourceEntity.ParentNode = true;
                gpsUserSortRepository.Update(sourceEntity);
            }
            else if (c == 0 && sourceEntity.ParentNode)
            {
                sourceEntity.ParentNode = false;
                gpsUserSortRepository.Update(sourceEntity);
            }

            // The target and source updates are committed together, once.
            repositoryFactory.GetUnitOfWork().Commit();
        }
    }
}
