/*
 * Keeps WeChat account bindings consistent when GPS user groups or devices are deleted or moved.
 * Each handler gets the repository factory from the service locator and loads the affected
 * accounts. It clears their binding fields and passes each changed account to Update. It then
 * commits once through the factory's unit of work after the loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Framework.Infrastructure;
using Raldatro.Framework.ToolKit.Event;
using Raldatro.GpsBasicsBll.Events.Datas;
using Raldatro.GpsBasicsBll.Events.Datas.UserSorts;
using Raldatro.GpsBasicsBll.Events.Datas.Users;
using Raldatro.GpsModel.WeiXin;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.Events.HandleEvents
{
    /// <summary>
    /// 关于微信公众号与gps用户相关信息处理
    /// </summary>
    public class GpsWeiXingAccountHandleEvent : IEventHandler<DeleteGpsUserSortEvent>, IEventHandler, IEventHandler<DeleteDeviceEvent>, IEventHandler<MoveDeviceEvent>
    {
        /// <summary>
        /// 处理机构删除事件
        /// </summary>
        /// <param name="eventData"></param>
        public void HandleEvent(DeleteGpsUserSortEvent eventData)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repo = factory.CreateGpsWeiXingAccount();
            // Matches accounts whose UserId equals the deleted sort's Id. Each match is fully
            // unbound: its user, device and user type are all reset.
            var entities = repo.Query().Where(o => o.UserId == eventData.Id).ToList();
            foreach (var entity in entities)
            {
                entity.UserId = Guid.Empty;
                entity.Macid = "";
                entity.UserType = GpsModel.UserTypeEnum.None;
                repo.Update(entity);
            }
            factory.GetUnitOfWork().Commit();
        }

        /// <summary>
        /// 删除设备
        /// </summary>
        /// <param name="eventData"></param>
        public void HandleEvent(DeleteDeviceEvent eventData)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repo = factory.CreateGpsWeiXingAccount();
            // The keys of Datas are compared against Macid. An account bound to any of those keys
            // loses only its device binding and keeps its user.
            var entities = repo.Query().Where(o => eventData.Datas.Keys.Contains(o.Macid)).ToList();
            foreach (var entity in entities)
            {
                entity.Macid = "";
                repo.Update(entity);
            }
            factory.GetUnitOfWork().Commit();
        }

        public void HandleEvent(MoveDeviceEvent eventData)
        {
            //找出关联的微信（移出设备的用户）
            //目前该处只处理一层关系，关联了的所有设备移出后则关联关系失效
            Dictionary<Guid, List<string>> pairs = new Dictionary<Guid, List<string>>();
            // Groups the moved devices' MacIds by SourceId so that each source user is queried
            // only once. For example, entries (A, m1), (A, m2) and (B, m3) give A→[m1, m2] and
            // B→[m3].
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

            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repo = factory.CreateGpsWeiXingAccount();
            foreach (var item in pairs)
            {
                // Every account found for each source group is examined.
                var weixins = repo.Query().Where(o => o.UserId == item.Key).ToList();
                foreach (var weixin in weixins)
                {
                    // Accounts with no bound device have nothing to clear. Only an account whose
                    // device left this source user is unbound, and its user link stays.
                    if (string.IsNullOrEmpty(weixin.Macid))
                        continue;

                    if (item.Value.Contains(weixin.Macid))
                    {
                        weixin.Macid = "";
                        repo.Update(weixin);
                    }
                }
            }
            factory.GetUnitOfWork().Commit();
        }


    }
}
