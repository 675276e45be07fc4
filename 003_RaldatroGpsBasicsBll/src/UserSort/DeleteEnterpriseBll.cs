/*
 * Deletes one enterprise group, but only after GpsUserSortBll.IsDelete allows it, and then
 * announces the deletion on the event bus. The repository factory comes from the service locator.
 * The group row is read before the check so that its parent id, id and grade are still at hand for
 * the event once the row is gone.
 */
using Raldatro.Framework.Data;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.Events.Datas.UserSorts;
using Raldatro.GpsModel;
using Raldatro.LocationExpandService.Address;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserSort
{
    /// <summary>
    /// 删除企业组
    /// </summary>
    public class DeleteEnterpriseBll
    {
        /// <summary>
        /// 删除企业组
        /// </summary>
        /// <param name="coustID">要删除的企业组Id</param>
        /// <param name="id">当前登录的用户ID</param>
        /// <returns></returns>
        public int DeleteEnterprise(Guid coustID, Guid id)
        {
            IRepositoryFactory RepostiryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUser, Guid> gpsUserRepository = RepostiryFactory.CreateGpsUser();
            IRepository<GpsUserSort, Guid> gpsSortRepository = RepostiryFactory.CreateGpsUserSort();
            // The group is loaded before deletion because EventNotice needs its ParentID, Id and
            // grade afterwards.
            GpsUserSort server_sort = gpsSortRepository.Query().FirstOrDefault(row => row.Id == coustID);
            GpsUserSortDeleteType cancelOrder = new GpsUserSortBll().IsDelete(coustID);
            if (cancelOrder == GpsUserSortDeleteType.Success)
            {
                gpsSortRepository.Delete(server_sort);
                // The commit comes before publishing, so subscribers hear only of a deletion that
                // has already been written.
                RepostiryFactory.GetUnitOfWork().Commit();
                EventNotice(server_sort.ParentID, server_sort.Id, server_sort.grade);
            }
            // Success is reported as 1. Any refusal is returned as its GpsUserSortDeleteType value
            // cast to int.
            return cancelOrder == GpsUserSortDeleteType.Success ? 1 : (int)cancelOrder;
        }

        /// <summary>
        /// Builds the deletion event: SourceId is the deleted group's parent, Id is the deleted
        /// group, and UserType is its grade.
        /// </summary>
        private void EventNotice(Guid sourceId,Guid deleteId,int userType)
        {
            DeleteGpsUserSortEvent eventData = new DeleteGpsUserSortEvent()
            {
                SourceId=sourceId,
                Id=deleteId,
                UserType=userType
            };
            Framework.ToolKit.Event.EventBus.Instance.Publish(eventData);
        }
    }
}
