/*
 * Removes the user account tied to a deleted category. On DeleteGpsUserSortEvent it finds the
 * first user whose AccountId equals the event's Id, deletes that user and commits the unit of
 * work.
 */
using Raldatro.Framework.ToolKit.Event;
using Raldatro.GpsBasicsBll.Events.Datas.Users;
using Raldatro.GpsBasicsBll.Events.Datas.UserSorts;
using Raldatro.GpsBasicsBll.Optimization.EquipmentList;
using Raldatro.LocationService.Infrastructure;
using ServiceStack.Redis.Pipeline;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Events.HandleEvents
{
    /// <summary>
    /// 用户处理事件
    /// </summary>
    public class UserInfoHandleEvent :
        IEventHandler<DeleteGpsUserSortEvent>
    {
        /// <summary>
        /// 处理用户删除事件
        /// </summary>
        /// <param name="eventData"></param>
        public void HandleEvent(DeleteGpsUserSortEvent eventData)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var userRepository = repositoryFactory.CreateUser();
            var user = userRepository.Query().FirstOrDefault(o => o.AccountId == eventData.Id);//用户主账号ID，用户表AccountId，查找这账户下建立的人
            if (user != null)
            {
                userRepository.Delete(user);
                // Commit runs only when a user was found, so an unmatched Id changes nothing.
                // Further users with the same AccountId are left in place.
                repositoryFactory.GetUnitOfWork().Commit();
            }
        }
    }
}
