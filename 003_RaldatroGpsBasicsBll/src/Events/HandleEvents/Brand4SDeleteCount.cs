/*
 * Two handler classes react to the same vehicle service events, which are keyed by a VIN.
 * Brand4SDeleteCount finds every GPS user whose VINNumber equals the event key. For each one it
 * loads or adds that user's server config by macid, sets one push counter back to zero, queues an
 * update, and commits once after the loop. The mileage sync event also writes the new mileage into
 * the user's status and into the config's SetStatus dictionary. Brand4SHandleEvent writes the
 * event key and its Score into a Redis sorted set, with a different set for each event type. Both
 * classes implement handlers for four of the same event types, so one such event reaches both of
 * them.
 */
using Raldatro.LocationService.Infrastructure;
using System;
using Raldatro.GpsBasicsBll.Events.Datas.TwoCharge;
using System.Collections.Generic;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using System.Linq;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel.Enclosure;
using Raldatro.Framework.ToolKit.Event;
using Raldatro.GpsBasicsBll.Events.Datas.Users;
using Raldatro.GpsBasicsBll.Events.Datas.UserSorts;
using Raldatro.GpsBasicsBll.Optimization;
using Raldatro.LocationService.Dtos;
using Raldatro.GpsBasicsBll.Enclosure;

namespace Raldatro.GpsBasicsBll.Events.HandleEvents
{


    #region 删除通知次数

    /// <summary>
    /// 重置通知次数并同步设备里程
    /// </summary>
    public class Brand4SDeleteCount :
        IEventHandler<AddLimitedEvent>,
        IEventHandler<AddSecureEvent>,
        IEventHandler<AddMaintainEvent>,
         IEventHandler<SetMaintainMilEvent>,
         IEventHandler<SynchronousMileageEvent>
    {
        /// <summary>
        /// Mileage sync for every device bound to the VIN. Each device gets two writes: status.Mil
        /// holds the value converted to double, and the config's SetStatus holds the same value as
        /// text under the key "Mil". For example, CurrentMill 12000 gives Mil = 12000.0 and
        /// SetStatus = {"Mil": "12000"}.
        /// </summary>
        public void HandleEvent(SynchronousMileageEvent eventData)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserRepository = repositoryFactory.CreateGpsUser();
            var gpsStatusRepository = repositoryFactory.CreateGpsStatus();
            // ToList runs the query before the loop, so every user that shares the VIN is handled.
            // If no user matches, the loop does nothing and Commit still runs.
            var gpsUserLst = gpsUserRepository.Query().Where(o => o.VINNumber == eventData.Key).ToList();
            var gpsUserCfgListRepository = repositoryFactory.CreateGpsUserServerConfig();
            foreach (var user in gpsUserLst)
            {
                var status = new GpsStatusBll().LoadOrDefault(user.macid);
                var gpsUserCfgList = new GpsUserServerConfigBll().LoadOrAdd(user.macid);
                // A new dictionary is built for each user and assigned in place of SetStatus. Any
                // keys the config held before are dropped, and only "Mil" remains.
                Dictionary<string, string> dic = new Dictionary<string, string> { };
                status.Mil = Convert.ToDouble(eventData.CurrentMill);
                gpsStatusRepository.Update(status);
                dic.Add("Mil", eventData.CurrentMill.ToString());
                gpsUserCfgList.SetStatus = dic;
                gpsUserCfgListRepository.Update(gpsUserCfgList);
            }
            // Commit runs once, after all users have been updated, not once per user.
            repositoryFactory.GetUnitOfWork().Commit();
        }


        /// <summary>
        /// 保险推送次数
        /// </summary>
        /// <param name="eventData"></param>
        public void HandleEvent(AddSecureEvent eventData)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserRepository = repositoryFactory.CreateGpsUser();
            // Same lookup as the mileage handler: every GPS user with this VIN, materialised
            // before the loop.
            var gpsUserLst = gpsUserRepository.Query().Where(o => o.VINNumber == eventData.Key).ToList();
            var gpsUserCfgListRepository = repositoryFactory.CreateGpsUserServerConfig();
            foreach (var user in gpsUserLst)
            {
                var gpsUserCfgList = new GpsUserServerConfigBll().LoadOrAdd(user.macid);
                // Setting the insurance push counter to zero restarts its count for this device's
                // config.
                gpsUserCfgList.ServiceInfo.PushInsuranceCount = 0;
                gpsUserCfgListRepository.Update(gpsUserCfgList);
            }
            // One commit after the loop covers the updates for all matching users.
            repositoryFactory.GetUnitOfWork().Commit();
        }

        /// <summary>
        /// 保养里程推送次数
        /// </summary>
        /// <param name="eventData"></param>
        public void HandleEvent(SetMaintainMilEvent eventData)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserRepository = repositoryFactory.CreateGpsUser();
            var gpsUserLst = gpsUserRepository.Query().Where(o => o.VINNumber == eventData.Key).ToList();
            var gpsUserCfgListRepository = repositoryFactory.CreateGpsUserServerConfig();
            foreach (var user in gpsUserLst)
            {
                var gpsUserCfgList = new GpsUserServerConfigBll().LoadOrAdd(user.macid);
                // Sets the maintenance mileage push counter back to zero for each device with this
                // VIN.
                gpsUserCfgList.ServiceInfo.PushMaintainMilCount = 0;
                gpsUserCfgListRepository.Update(gpsUserCfgList);
            }
            repositoryFactory.GetUnitOfWork().Commit();
        }

        /// <summary>
        /// 保养时间推送次数
        /// </summary>
        /// <param name="eventData"></param>
        public void HandleEvent(AddMaintainEvent eventData)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserRepository = repositoryFactory.CreateGpsUser();
            var gpsUserLst = gpsUserRepository.Query().Where(o => o.VINNumber == eventData.Key).ToList();
            var gpsUserCfgListRepository = repositoryFactory.CreateGpsUserServerConfig();
            foreach (var user in gpsUserLst)
            {
                var gpsUserCfgList = new GpsUserServerConfigBll().LoadOrAdd(user.macid);
                // Sets the maintenance time push counter back to zero for each device with this
                // VIN.
                gpsUserCfgList.ServiceInfo.PushMaintainCount = 0;
                gpsUserCfgListRepository.Update(gpsUserCfgList);
            }
            repositoryFactory.GetUnitOfWork().Commit();
        }

        /// <summary>
        /// 年审推送次数
        /// </summary>
        /// <param name="eventData"></param>
        public void HandleEvent(AddLimitedEvent eventData)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserRepository = repositoryFactory.CreateGpsUser();
            var gpsUserLst = gpsUserRepository.Query().Where(o => o.VINNumber == eventData.Key).ToList();
            var gpsUserCfgListRepository = repositoryFactory.CreateGpsUserServerConfig();
            foreach (var user in gpsUserLst)
            {
                var gpsUserCfgList = new GpsUserServerConfigBll().LoadOrAdd(user.macid);
                // Sets the annual inspection push counter back to zero for each device with this
                // VIN.
                gpsUserCfgList.ServiceInfo.PushLimitedCount = 0;
                gpsUserCfgListRepository.Update(gpsUserCfgList);
            }
            repositoryFactory.GetUnitOfWork().Commit();
        }

    }
    #endregion




    #region 添加redis数据
    /// <summary>
    /// 添加redis数据
    /// </summary>
    public class Brand4SHandleEvent :
           IEventHandler<AddLimitedEvent>,
        IEventHandler<AddSecureEvent>,
        IEventHandler<AddMaintainEvent>,
         IEventHandler<SetMaintainMilEvent>
    {
        /// <summary>
        /// Read once, when the type is first used, and shared by every handler call after that.
        /// </summary>
        private static readonly string ConnectionString = Config.ServiceProviderConnectionString;

        /// <summary>
        /// Puts the VIN into the annual inspection sorted set. In a Redis sorted set a member that
        /// already exists only has its score replaced, so repeating an event for the same key moves
        /// it and does not add a duplicate.
        /// </summary>
        public void HandleEvent(AddLimitedEvent eventData)
        {
            Framework.Repositories.Extended.RedisPipeline pipeline = new Framework.Repositories.Extended.RedisPipeline(ConnectionString);
            // The lambda only queues the command. Nothing is sent to Redis until Commit is called
            // below.
            pipeline.Pipeline.QueueCommand(client =>
            {
                // Score is cast to double because sorted set scores are doubles.
                client.AddItemToSortedSet(Config.ServiceProviderLimitedExpirePrefix, eventData.Key, (double)eventData.Score);
            });
            pipeline.Commit();
        }

        public void HandleEvent(AddSecureEvent eventData)
        {
            Framework.Repositories.Extended.RedisPipeline pipeline = new Framework.Repositories.Extended.RedisPipeline(ConnectionString);
            pipeline.Pipeline.QueueCommand(client =>
            {
                // Same pattern, using the insurance expiry sorted set.
                client.AddItemToSortedSet(Config.ServiceProviderInsuranceExpirePrefix, eventData.Key, (double)eventData.Score);
            });
            pipeline.Commit();
        }

        public void HandleEvent(AddMaintainEvent eventData)
        {
            Framework.Repositories.Extended.RedisPipeline pipeline = new Framework.Repositories.Extended.RedisPipeline(ConnectionString);
            pipeline.Pipeline.QueueCommand(client =>
            {
                // Same pattern, using the maintenance time sorted set.
                client.AddItemToSortedSet(Config.ServiceProviderMaintanTimePrefix, eventData.Key, (double)eventData.Score);
            });
            pipeline.Commit();
        }

        public void HandleEvent(SetMaintainMilEvent eventData)
        {
            Framework.Repositories.Extended.RedisPipeline pipeline = new Framework.Repositories.Extended.RedisPipeline(ConnectionString);
            pipeline.Pipeline.QueueCommand(client =>
            {
                // Same pattern, using the maintenance mileage sorted set.
                client.AddItemToSortedSet(Config.ServiceProviderMaintainMilPrefix, eventData.Key, (double)eventData.Score);
            });
            pipeline.Commit();
        }  
    }

    #endregion





}
