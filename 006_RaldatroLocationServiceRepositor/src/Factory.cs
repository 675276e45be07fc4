/*
 * Builds the repositories for the location service's entities. Each one is bound to a storage
 * context that comes from the single UnitOfWorkManage this factory creates in its constructor and
 * keeps for its lifetime. Apart from CreateCached and CreateArithmometer, each Create method
 * returns a new MongoRepository or RedisRepository. Its context is what Uow.Get yields for a
 * mapping type, cast to MongoContext or RedisContext. The mapping type, plus a table-name object
 * where one is passed, decides the binding. Methods that take a DateTime wrap it in
 * GetTableNameLimit for the two-argument Get overload, and many entity types share one mapping.
 * GetUnitOfWork and SetUnitOfWorkNotParallelCommit act on the same manager that backs every
 * repository built here.
 */
using Raldatro.Framework.Caching;
using Raldatro.Framework.Data;
using Raldatro.Framework.Infrastructure;
using Raldatro.Framework.Repositories;
using Raldatro.Framework.Repositories.Extended;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Advertisings;
using Raldatro.GpsModel.Alarm;
using Raldatro.GpsModel.Cmd;
using Raldatro.GpsModel.Enclosure;
using Raldatro.GpsModel.VerifyMessage;
using Raldatro.GpsModel.WeiXin;
using Raldatro.GpsModel.Informations;
using Raldatro.GpsModel.Payments;
using Raldatro.GpsModel.Reports;
using Raldatro.GpsModel.ReportsState;
using Raldatro.GpsModel.RiskDeviceSeparation;
using Raldatro.GpsModel.RiskPledgePoin;
using Raldatro.GpsModel.RiskResidence;
using Raldatro.GpsModel.Route;
using Raldatro.GpsModel.SIM;
using Raldatro.GpsModel.States;
using Raldatro.GpsModel.Tracks;
using Raldatro.GpsModel.Trip;
using Raldatro.GpsModel.User4s;
using Raldatro.GpsModel.Warn;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Infrastructure.Data;
using Raldatro.LocationService.Repositories.PersistentCache;
using Raldatro.LocationService.Repositories.Reports;
using Raldatro.LocationService.Repositories.ReportsStatus;
using Raldatro.LocationService.Repositories.Route;
using Raldatro.LocationService.Repositories.SIM;
using Raldatro.LocationService.Repositories.Warn;
using Raldatro.LocationExpand.Model;
using System;
using Raldatro.GpsModel.MechanicsDocument;
using Raldatro.GpsModel.Enterprise;
using Raldatro.GpsModel.Franchisee;
using Raldatro.GpsModel.GuanAibao;
using Raldatro.GpsModel.DraveNex;
using Raldatro.GpsModel.MultiMedia;
using Raldatro.GpsModel.CarScreen;
using Raldatro.GpsModel.User;
using Raldatro.GpsModel.GpsPOIList;

namespace Raldatro.LocationService.Repositories
{
    /// <summary>
    /// One Factory instance owns one UnitOfWorkManage, so every repository it builds draws its
    /// context from that one manager. Repositories from two different Factory instances draw from
    /// two different managers.
    /// </summary>
    public class Factory : IRepositoryFactory
    {
        /// <summary>
        /// 事务管理
        /// </summary>
        UnitOfWorkManage Uow { get; set; }

        /// <summary>
        /// The manager is created here, before any Create method can run, so every method can call
        /// Uow.Get without a null check. Nothing else in this class reassigns Uow.
        /// </summary>
        public Factory()
        {
            Uow = new UnitOfWorkManage();
        }
        /// <summary>
        /// 缓存
        /// </summary>
        /// <typeparam name="TId"></typeparam>
        /// <typeparam name="TEntity"></typeparam>
        /// <returns></returns>
        public ICached<TId, TEntity> CreateCached<TId, TEntity>()
        {
            // A new CachedFactory is built on every call and is not stored on this Factory. Which
            // cache comes back for a TId/TEntity pair is decided inside CachedFactory.Create, not
            // here.
            ICachedFactory cachedFactory = new CachedFactory();
            return cachedFactory.Create<TId, TEntity>();
        }

        /// <summary>
        /// Unlike the repository methods, this one never touches Uow. Each call yields a new
        /// ArithmometerFactory&lt;TEntity&gt;, typed as IArithmometer, and TEntity must be a
        /// reference type.
        /// </summary>
        public IArithmometer CreateArithmometer<TEntity>() where TEntity : class
        {
            return new ArithmometerFactory<TEntity>();
        }

        /// <summary>
        /// 事务
        /// </summary>
        /// <returns></returns>
        public IUnitOfWork GetUnitOfWork()
        {
            // Returns the shared manager itself, not a copy. UnitOfWorkManage has to be a class,
            // because Uow.IsParallelCommit is assigned through the property getter. So the caller
            // holds the same object whose Get supplied every repository's context.
            return Uow;
        }

        public void SetUnitOfWorkNotParallelCommit()
        {
            // Turns parallel commit off on the shared manager. No code in this class sets it back
            // to true, and the change reaches a unit of work fetched by GetUnitOfWork before or
            // after this call, since both refer to one object.
            Uow.IsParallelCommit = false;
        }
        /// <summary>
        /// 关爱宝用户
        /// </summary>
        /// <returns></returns>
        public IRepository<GpsWeiXingAccount, string> CreateGpsWeiXingAccount()
        {
            // The account repository is bound through WechatMapping and keyed by string.
            // PickSomebodyUpShare, WeiXinTokenInfo and WechatLocationShare go through the same
            // mapping.
            return new MongoRepository<GpsWeiXingAccount, string>((MongoContext)Uow.Get<WechatMapping>());
        }
         
        /// <summary>
        /// 代叫人
        /// </summary>
        /// <returns></returns>
        public IRepository<PickSomebodyUpShare, Guid> CreatePickSomebodyUpShare()
        {
            // Shares WechatMapping with the WeChat account and token repositories, but uses Guid
            // keys where those use string keys.
            return new MongoRepository<PickSomebodyUpShare, Guid>((MongoContext)Uow.Get<WechatMapping>());
        }
        

        /// <summary>
        /// 微信令牌
        /// </summary>
        /// <returns></returns>
        public IRepository<WeiXinTokenInfo, string> CreateWeiXinTokenInfo()
        {
            // Token records also go through WechatMapping with string keys. Each call builds a new
            // repository, so a caller that wants one instance must keep the returned object
            // itself.
            return new MongoRepository<WeiXinTokenInfo, string>((MongoContext)Uow.Get<WechatMapping>());
        }

       
         /// <summary>
      /// GPS商品信息
      /// </summary>
      /// <returns></returns>
        public IRepository<CommodityInfo, string> CreateCommodityInfo()
        {
            // Product records are bound to FinanceMapping, the same mapping that backs
            // PaymentsBill and RechargeFail further down, and use string keys.
            return new MongoRepository<CommodityInfo, string>((MongoContext)Uow.Get<FinanceMapping>());
        }

        /// <summary>
        /// 司机信息
        /// </summary>
        /// <returns></returns>
        public IRepository<DriverInfo, String> CreateDriverInfo()
        {
            // Driver records use the general MongoMapping with string keys. The user, baby and
            // 4S-service repositories below use the same mapping with Guid keys.
            return new MongoRepository<DriverInfo, string>((MongoContext)Uow.Get<MongoMapping>());
        }

        /// <summary>
        /// WorkType 类型设定
        /// </summary>
        /// <returns></returns>
        public IRepository<WorkType, Guid> CreateWorkType()
        {
            // WorkType, CarType and WorkInfo_His all resolve through MongoMapping with Guid keys
            // and the one-argument Get.
            return new MongoRepository<WorkType, Guid>((MongoContext)Uow.Get<MongoMapping>());
        }

        /// <summary>
        /// CarType 车辆类型
        /// </summary>
        /// <returns></returns>
        public IRepository<CarType, Guid> CreateCarType()
        {
            // Same mapping and key type as CreateWorkType; only the entity type differs.
            return new MongoRepository<CarType, Guid>((MongoContext)Uow.Get<MongoMapping>());
        }

        /// <summary>
        /// 作业统计历史
        /// </summary>
        /// <returns></returns>
        public IRepository<WorkInfo_His, Guid> CreateWorkInfo_His()
        {
            // Work history goes through MongoMapping, not MongoHisMapping, which backs the
            // equipment log, state record, trip and vehicle log repositories.
            return new MongoRepository<WorkInfo_His, Guid>((MongoContext)Uow.Get<MongoMapping>());
        }

        /// <summary>
        /// 基站位置
        /// </summary>
        /// <returns></returns>
        public IRepository<GpsCellLatLng, long> CreateGpsCellLatLng()
        {
            // Cell-location records get their own MongoLBSMapping and are the only repository in
            // this class keyed by long.
            return new MongoRepository<GpsCellLatLng, long>((MongoContext)Uow.Get<MongoLBSMapping>());
        }

        /// <summary>
        /// 电子围栏报警记录
        /// </summary>
        /// <returns></returns>
        public IRepository<GpsEnclosureRecord, Guid> CreateGpsEnclosureRecord()
        {
            // Enclosure alarm records use EnclosureMapping, as CreateGpsEnclosureRecords does for
            // the separate GpsEnclosureRecords type. The enclosure definitions themselves go to
            // ExtendedServiceMapping in CreateGpsEnclosure.
            return new MongoRepository<GpsEnclosureRecord, Guid>((MongoContext)Uow.Get<EnclosureMapping>());
        }
      
       

        #region 多媒体交互
        /// <summary>
        /// Pictures, videos and news use the two-argument Get with a GetTableNameNull, so no date
        /// reaches the table-name logic. The voice and app-communication repositories on the same
        /// mapping pass a GetTableNameLimit instead.
        /// </summary>
        public IRepository<GpsPicList, Guid> CreateGpsPicList()
        {
            // The IGetTableName argument goes into Uow.Get together with the mapping type, and the
            // returned context is then cast. If the context were not a MongoContext, the explicit
            // cast would throw InvalidCastException.
            return new MongoRepository<GpsPicList, Guid>(
                (MongoContext)Uow.Get<GpsMultiMediaMapping, IGetTableName>(new GetTableNameNull())
                );
        }
        /// <summary>
        /// Built exactly like CreateGpsPicList, over GpsMultiMediaMapping with GetTableNameNull;
        /// only the entity type differs.
        /// </summary>
        public IRepository<GpsVideoList, Guid> CreateGpsVideoList()
        {
            return new MongoRepository<GpsVideoList, Guid>(
                (MongoContext)Uow.Get<
                GpsMultiMediaMapping, IGetTableName>(new GetTableNameNull())
                );
        }
         
        /// <summary>
        /// 语音
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public IRepository<GpsVoiceList, Guid> CreateGpsVoiceList(DateTime date)
        {
            // The caller's date is wrapped in GetTableNameLimit and handed to Uow.Get. Two calls
            // with different dates can therefore be bound to different contexts under
            // GpsMultiMediaMapping, while the picture and video repositories never vary by date.
            return new MongoRepository<GpsVoiceList, Guid>(
                (MongoContext)Uow.Get<
                GpsMultiMediaMapping, IGetTableName>(new GetTableNameLimit(date))
                );
        }

        /// <summary>
        /// 新闻
        /// </summary>
        /// <returns></returns>
        public IRepository<NewsList, Guid> CreateNewsList()
        {
            // News uses the multimedia mapping with no date, like pictures and videos.
            return new MongoRepository<NewsList, Guid>(
                (MongoContext)Uow.Get<
                GpsMultiMediaMapping, IGetTableName>(new GetTableNameNull())
                );
        }

        /// <summary>
        /// 用户手环信息
        /// </summary>
        /// <returns></returns>
        public IRepository<BraceletUserInfo, Guid> CreateBraceletUserInfo()
        {
            // Although it sits among the multimedia repositories, bracelet user data goes through
            // MongoMapping with the one-argument Get.
            return new MongoRepository<BraceletUserInfo, Guid>(
                (MongoContext)Uow.Get<MongoMapping>()
                );
        }

        #endregion
        #region 用户、宝贝
        /// <summary>
        /// 关爱宝用户
        /// </summary>
        /// <returns></returns>
        public IRepository<User, Guid> CreateUser()
        {
            // Users and babies both use MongoMapping with Guid keys and no table-name argument.
            return new MongoRepository<User, Guid>(
                (MongoContext)Uow.Get<MongoMapping>()
                );
        }

        /// <summary>
        /// 宝贝
        /// </summary>
        /// <returns></returns>
        public IRepository<Baby, Guid> CreateBaby()
        {
            // Same mapping as CreateUser. Each call still returns a separate repository object.
            return new MongoRepository<Baby, Guid>(
                (MongoContext)Uow.Get<MongoMapping>()
                );
        }
        #endregion
        #region 报警、通知
        /// <summary>
        /// 报警
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public IRepository<GpsAlarm, Guid> CreateGpsAlarm(DateTime time)
        {
            // The caller's time is the only input besides AlarmMapping that decides the context.
            // Repositories created for different times can therefore be bound to different
            // contexts.
            return new MongoRepository<GpsAlarm, Guid>(
                (MongoContext)Uow.Get<AlarmMapping, IGetTableName>(new GetTableNameLimit(time))
                );
        }
        #endregion
        #region app
        /// <summary>
        /// app
        /// </summary>
        /// <returns></returns>
        public IRepository<AppAndEquipmentCommunication, Guid> CreateAppAndEquipmentCommunication()
        {
            // No date comes from the caller here: DateTime.UtcNow is read at the moment of the
            // call. Two calls made at different moments can be bound to different contexts, and
            // the time used is UTC, not local time.
            return new MongoRepository<AppAndEquipmentCommunication, Guid>(
                (MongoContext)Uow.Get<GpsMultiMediaMapping, IGetTableName>(new GetTableNameLimit(DateTime.UtcNow))
                );
        }
        #endregion
        #region 轨迹
        /// <summary>
        /// 轨迹
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public IRepository<GpsTracks, Guid> CreateGpsTracks(DateTime date)
        {
            // Tracks are date-bound through TracksMapping. The date argument, wrapped in
            // GetTableNameLimit, is the only input besides the mapping that decides the context.
            return new MongoRepository<GpsTracks, Guid>(
                (MongoContext)Uow.Get<TracksMapping, IGetTableName>(new GetTableNameLimit(date))
                );
        }
        /// <summary>
        /// 轨迹每日索引
        /// </summary>
        /// <returns></returns>
        public IRepository<GpsModel.Info.GpsInfo_DayIndex, string> CreateGpsInfo_DayIndex()
        {
            // The day index shares TracksMapping with the tracks, but passes GetTableNameNull, so
            // it does not vary with date as CreateGpsTracks does. Its keys are strings.
            return new MongoRepository<GpsModel.Info.GpsInfo_DayIndex, string>(
                (MongoContext)Uow.Get<TracksMapping, IGetTableName>(new GetTableNameNull())
                );
        }
        #endregion

        #region  历史
        /// <summary>
        /// 设备作业日志
        /// </summary>
        /// <returns></returns>
        public IRepository<EquipmentWorkLog, Guid> CreateEquipmentWorkLog()
        {
            // MongoHisMapping backs the equipment work log, state records, trips and vehicle logs,
            // and all four use the one-argument Get.
            return new MongoRepository<EquipmentWorkLog, Guid>(
                (MongoContext)Uow.Get<MongoHisMapping>()
                );
        }

        /// <summary>
        /// 设备历史状态记录
        /// </summary>
        /// <returns></returns>
        public IRepository<GpsStateRecords, String> CreateGpsStateRecords()
        {
            // State records use string keys, unlike the Guid-keyed trips and work logs that share
            // MongoHisMapping.
            return new MongoRepository<GpsStateRecords, string>(
                (MongoContext)Uow.Get<MongoHisMapping>()
                );
        }
        /// <summary>
        /// CreateGpsTrip
        /// </summary>
        /// <returns></returns>
        public IRepository<GpsTrip, Guid> CreateGpsTrip()
        {
            // Trips sit on MongoHisMapping with Guid keys, next to the work logs and state
            // records.
            return new MongoRepository<GpsTrip, Guid>(
                (MongoContext)Uow.Get<MongoHisMapping>()
                );
        }

        #endregion
        #region RBAC
        
        /// <summary>
        /// 账户角色
        /// </summary>
        /// <returns></returns>
        public IRepository<GpsModel.System_Role, Guid> CreateSystem_Role()
        {
            // Roles are stored through AccountMapping. The same mapping backs users, sorting,
            // device types, monitor groups, and the vehicle, payment and KB repositories later in
            // the class.
            return new MongoRepository<GpsModel.System_Role, Guid>(
                (MongoContext)Uow.Get<AccountMapping>()
                );
        }

        #endregion
        #region 扩展服务
        /// <summary>
        /// 定义的POI服务
        /// </summary>
        /// <returns></returns>
        public IRepository<GpsModel.GpsPOIList.GpsPOIList, Guid> CreateGpsPOIList()
        {
            // POI definitions are one of several entities under ExtendedServiceMapping, along with
            // city centres, circulars, enclosures, fence bindings and pledge records.
            return new MongoRepository<GpsModel.GpsPOIList.GpsPOIList, Guid>(
                (MongoContext)Uow.Get<ExtendedServiceMapping>()
                );
        }
        #endregion
        #region 
        /// <summary>
        /// app版本管理
        /// </summary>
        /// <returns></returns>
        public IRepository<GpsModel.APP_Version_Manager, Guid> CreateAPPVersionManager()
        {
            // Version records go through MongoMapping with Guid keys and the one-argument Get.
            return new MongoRepository<GpsModel.APP_Version_Manager, Guid>(
                (MongoContext)Uow.Get<MongoMapping>()
                );
        }
        #endregion
        /// <summary>
        /// 行政区域服务
        /// </summary>
        /// <returns></returns>
        public IRepositoryLoad<GpsAdministrativeArea, Guid> CreateGpsAdministrativeArea()
        {
            // Administrative areas are served from Redis: the context from
            // GpsAdministrativeAreaMapping is cast to RedisContext, and the result is typed as
            // IRepositoryLoad, not IRepository.
            return new RedisRepository<GpsAdministrativeArea, Guid>(
                (RedisContext)Uow.Get<GpsAdministrativeAreaMapping>()
                );
        }
        /// <summary>
        /// 行政区域服务
        /// </summary>
        /// <returns></returns>
        public IRepository<GpsCityCenter, Guid> CreateGpsCityCenter()
        {
            // City centres are stored in a MongoRepository through ExtendedServiceMapping, not in
            // Redis like the administrative areas above.
            return new MongoRepository<GpsCityCenter, Guid>(
                (MongoContext)Uow.Get<ExtendedServiceMapping>()
                );
        }


        /// <summary>
        /// 创建行政服务
        /// </summary>
        /// <returns></returns>
        public IRepository<GpsCircular, Guid> CreateGpsCircular()
        {
            // Circulars share ExtendedServiceMapping and Guid keys with city centres.
            return new MongoRepository<GpsCircular, Guid>(
                (MongoContext)Uow.Get<ExtendedServiceMapping>()
                );
        }

        #region 账户
        /// <summary>
        /// 账户列表，管理用户帐户
        /// </summary>
        /// <returns></returns>
        public IRepository<GpsUser, Guid> CreateGpsUser()
        {
            // User accounts, like roles, are bound to AccountMapping.
            return new MongoRepository<GpsUser, Guid>(
                (MongoContext)Uow.Get<AccountMapping>()
                );
        }
         
        /// <summary>
        /// 用户自定义排序
        /// </summary>
        /// <returns></returns>
        public IRepository<GpsUserSort, Guid> CreateGpsUserSort()
        {
            // Sort entries are stored here in MongoDB. A separate Redis-backed GpsUserSortConfig
            // repository comes from CreateGpsUserSortConfig.
            return new MongoRepository<GpsUserSort, Guid>(
                (MongoContext)Uow.Get<AccountMapping>()
                );
        }
        #endregion

        #region 设备故障代码
        /// <summary>
        ///设备故障代码
        /// </summary>
        /// <returns></returns>
        public IRepository<GpsModel.States.ObdFaultCode, Int32> CreateObdFaultCode()
        {
            // Fault codes have their own ObdFaultCodeMapping and are the only repository in this
            // class keyed by Int32.
            return new MongoRepository<GpsModel.States.ObdFaultCode, Int32>(
                (MongoContext)Uow.Get<ObdFaultCodeMapping>()
                );
        }
        /// <summary>
        ///设备类型
        /// </summary>
        /// <returns></returns>
        public IRepository<GpsModel.GpsDeviceType, String> CreateGpsDeviceType()
        {
            // Device types are keyed by string and stored under AccountMapping.
            return new MongoRepository<GpsModel.GpsDeviceType, String>(
               (MongoContext)Uow.Get<AccountMapping>()
               );
        }

        /// <summary>
        ///自定义组
        /// </summary>
        /// <returns></returns>
        public IRepository<GpsModel.GpsMonitorGroup, Guid> CreateGpsMonitorGroup()
        {
            // Monitor groups are keyed by Guid under AccountMapping.
            return new MongoRepository<GpsModel.GpsMonitorGroup, Guid>(
                (MongoContext)Uow.Get<AccountMapping>()
                );
        }
        /// <summary>
        ///电子围栏报警
        /// </summary>
        /// <returns></returns>
        public IRepository<GpsEnclosure, Guid> CreateGpsEnclosure()
        {
            // Enclosure definitions go to ExtendedServiceMapping, while the records from
            // CreateGpsEnclosureRecord live under EnclosureMapping.
            return new MongoRepository<GpsEnclosure, Guid>(
                (MongoContext)Uow.Get<ExtendedServiceMapping>()
                );
        }

        /// <summary>
        /// SIM, supplier and message records each have a mapping type of their own, so each can be
        /// bound to a different context.
        /// </summary>
        public IRepository<GpsModel.SIM.SIMInfo, Guid> CreateSIM()
        {
            return new MongoRepository<GpsModel.SIM.SIMInfo, Guid>((MongoContext)Uow.Get<SIMMapping>());
        }

        /// <summary>
        /// Supplier records use SuppplierMapping with Guid keys.
        /// </summary>
        public IRepository<GpsModel.SIM.Supplier, Guid> CreateSupplier()
        {
            return new MongoRepository<GpsModel.SIM.Supplier, Guid>((MongoContext)Uow.Get<SuppplierMapping>());
        }

        /// <summary>
        /// Message records use MessageMapping with Guid keys.
        /// </summary>
        public IRepository<GpsModel.SIM.Message, Guid> CreateMessage()
        {
            return new MongoRepository<GpsModel.SIM.Message, Guid>((MongoContext)Uow.Get<MessageMapping>());
        }

        /// <summary>
        ///围栏与设备的关联表（本次系统定义做勾选推送）
        /// </summary>
        /// <returns></returns>
        public IRepository<GpsFenceEquipmentBinding, Guid> CreateGpsFenceEquipmentBinding()
        {
            // The fence-to-equipment binding table is a MongoDB repository. Its Redis counterpart,
            // GpsEquipmentFenceBinding with string keys, comes from
            // CreateGpsEquipmentFenceBinding.
            return new MongoRepository<GpsFenceEquipmentBinding, Guid>(
                (MongoContext)Uow.Get<ExtendedServiceMapping>()
                );
        }
        /// <summary>
        ///电子围栏与设备绑定(over change),加载在内存里面
        /// </summary>
        /// <returns></returns>
        public IRepositoryLoad<GpsModel.Enclosure.GpsEquipmentFenceBinding, String> CreateGpsEquipmentFenceBinding()
        {
            // Two imported namespaces each hold a type named GpsEquipmentFenceBinding: one serves
            // as the mapping here and the other as the entity. Both are written with their
            // namespaces so the simple name is never ambiguous.
            return new RedisRepository<GpsModel.Enclosure.GpsEquipmentFenceBinding, String>(
                (RedisContext)Uow.Get<PersistentCache.GpsEquipmentFenceBinding>()
                );
        }

        /// <summary>
        ///设备命令列表
        /// </summary>
        /// <returns></returns>
        public IRepository<GpsModel.Cmd.EquipmentCmd, Guid> CreateEquipmentCmd()
        {
            // Device commands are stored in MongoDB under EquipmentCmdMapping. The queued commands
            // from CreateEquipmentCmdQueue live in Redis instead.
            return new MongoRepository<EquipmentCmd, Guid>(
                (MongoContext)Uow.Get<EquipmentCmdMapping>()
                );
        }

        /// <summary>
        /// 加盟店
        /// </summary>
        /// <returns></returns>
        public IRepository<GpsModel.Franchisee.Franchisee, Guid> CreateFranchisee()
        {
            // Franchisee records use FranchiseeMapping with Guid keys.
            return new MongoRepository<Raldatro.GpsModel.Franchisee.Franchisee, Guid>(
                (MongoContext)Uow.Get<FranchiseeMapping>()
                );
        }

        /// <summary>
        /// 二维码
        /// </summary>
        /// <returns></returns>
        public IRepository<QRCodeInfo, Guid> CreateQRCodeInfo()
        {
            // QR code info, QR code bindings, message info and GiftReport all go through
            // QRCodeInfoMapping.
            return new MongoRepository<Raldatro.GpsModel.DraveNex.QRCodeInfo, Guid>(
                (MongoContext)Uow.Get<QRCodeInfoMapping>()
                );
        }
        /// <summary>
        /// 二维码绑定信息
        /// </summary>
        /// <returns></returns>
        public IRepository<QRCodeModels, String> CreateQRCodeModels()
        {
            // Bindings share QRCodeInfoMapping but, unlike QRCodeInfo, are keyed by string.
            return new MongoRepository<Raldatro.GpsModel.DraveNex.QRCodeModels, String>(
                (MongoContext)Uow.Get<QRCodeInfoMapping>()
                );
        }
        /// <summary>
        /// 消息信息
        /// </summary>
        /// <returns></returns>
        public IRepository<MessageInfo, Guid> CreateMessageInfo()
        {
            // MessageInfo also resolves through QRCodeInfoMapping, with Guid keys.
            return new MongoRepository<Raldatro.GpsModel.DraveNex.MessageInfo, Guid>(
                (MongoContext)Uow.Get<QRCodeInfoMapping>()
                );
        }

        #endregion

        #region 系统状态物理缓存

        /// <summary>
        /// 用户推送配置
        /// </summary>
        /// <returns></returns>
        public IRepositoryLoad<GpsUserPushConfig, string> CreateGpsUserPushConfig()
        {
            // Push configuration is kept in Redis through PersistentCache.GpsUserPushConfigMapping
            // and returned as a string-keyed IRepositoryLoad.
            return new RedisRepository<GpsUserPushConfig, string>(
                (RedisContext)Uow.Get<PersistentCache.GpsUserPushConfigMapping>()
                );
        }
        /// <summary>
        /// 用户排序配置信息
        /// </summary>
        /// <returns></returns>
        public IRepositoryLoad<GpsUserSortConfig, Guid> CreateGpsUserSortConfig()
        {
            // The Guid-keyed sort configuration is the Redis counterpart to the MongoDB
            // GpsUserSort repository.
            return new RedisRepository<GpsUserSortConfig, Guid>(
                (RedisContext)Uow.Get<PersistentCache.GpsUserSortConfigMapping>()
                );
        }
        /// <summary>
        /// 用户服务数据
        /// </summary>
        /// <returns></returns>
        public IRepositoryLoad<GpsUserServerConfig, string> CreateGpsUserServerConfig()
        {
            // Server configuration is read through its own Redis mapping with string keys.
            return new RedisRepository<GpsUserServerConfig, string>(
                (RedisContext)Uow.Get<PersistentCache.GpsUserServerConfigMapping>()
                );
        }
         
        /// <summary>
        /// 设备状态
        /// </summary>
        /// <returns></returns>
        public IRepositoryLoad<GpsStatus, String> CreateGpsStatus()
        {
            // Device status sits in Redis under GpsStatusMapping. Unlike the neighbouring cache
            // mappings, this one is named without the PersistentCache prefix.
            return new RedisRepository<GpsStatus, string>((RedisContext)Uow.Get<GpsStatusMapping>());
        }

        /// <summary>
        /// 车载终端硬件工况状态
        /// </summary>
        /// <returns></returns>
        public IRepositoryLoad<CarHardWareState, String> CreateCarHardWareState()
        {
            // Current hardware state is kept in Redis, while its history from CreateCarHardWareHis
            // goes to MongoDB for a given time.
            return new RedisRepository<CarHardWareState, string>((RedisContext)Uow.Get<CarHardWareStateMapping>());
        }
        /// <summary>
        /// 车载终端硬件工况历史
        /// </summary>
        /// <returns></returns>
        public IRepositoryLoad<CarHardWareHis, String> CreateCarHardWareHis(DateTime time)
        {
            // The return type is IRepositoryLoad, yet a MongoRepository is built; this compiles
            // only because MongoRepository implements that interface. The time picks the context
            // through GetTableNameLimit.
            return new MongoRepository<CarHardWareHis, string>((MongoContext)Uow.Get<CarHardWareHisMapping, IGetTableName>(new GetTableNameLimit(time)));
        }
        /// <summary>
        /// 设备命令队列
        /// </summary>
        /// <returns></returns>
        public Raldatro.Framework.Infrastructure.Extend.IRepositoryLoad<EquipmentCmdQueue, String> CreateEquipmentCmdQueue()
        {
            // The command queue uses the Extend variants of IRepositoryLoad and RedisRepository.
            // They are written with full namespaces because they are different types from the
            // unqualified ones used by the other Redis repositories.
            return new Raldatro.Framework.Repositories.Extend.RedisRepository<EquipmentCmdQueue, string>(
                (RedisContext)Uow.Get<PersistentCache.EuipmentCmdQueueMapping>()
                );
        }
        /// <summary>
        /// 设备数据
        /// </summary>
        /// <returns></returns>
        public IRepositoryLoad<GpsEquipment, String> CreateGpsEquipment()
        {
            // Device data lives in Redis through PersistentCache.GpsEquipmentMapping with string
            // keys.
            return new RedisRepository<GpsEquipment, String>(
                (RedisContext)Uow.Get<PersistentCache.GpsEquipmentMapping>()
                );
        }

        #endregion
        #region 微信位置共享持久化
        /// <summary>
        /// 用户位置
        /// </summary>
        /// <returns></returns>
        public IRepositoryLoad<UserPosition, String> CreateUserPosition()
        {
            // User positions, access tokens, web-config tickets and push templates all use
            // PersistentCache.WeChatTokenMapping, so one mapping backs four entity types in Redis.
            return new RedisRepository<UserPosition, string>(
                (RedisContext)Uow.Get<PersistentCache.WeChatTokenMapping>()
                );
        }
        /// <summary>
        /// 访问令牌
        /// </summary>
        /// <returns></returns>
        public IRepositoryLoad<AccessTokenInfo, String> CreateAccessTokenInfo()
        {
            // Access tokens use the same Redis mapping as user positions, with string keys.
            return new RedisRepository<AccessTokenInfo, string>(
                (RedisContext)Uow.Get<PersistentCache.WeChatTokenMapping>()
                );
        }
        /// <summary>
        /// 网页配置票据
        /// </summary>
        /// <returns></returns>
        public IRepositoryLoad<WebConfigTicket, String> CreateWebConfigTicket()
        {
            // Tickets go through the same WeChatTokenMapping, with string keys.
            return new RedisRepository<WebConfigTicket, string>(
                (RedisContext)Uow.Get<PersistentCache.WeChatTokenMapping>()
                );
        }
        /// <summary>
        /// 推送的应用场景
        /// </summary>
        /// <returns></returns>
        public IRepositoryLoad<PushApplicationTemplate, String> CreatePushApplicationTemplate()
        {
            // Push templates are the fourth entity type on WeChatTokenMapping.
            return new RedisRepository<PushApplicationTemplate, string>(
                (RedisContext)Uow.Get<PersistentCache.WeChatTokenMapping>()
                );
        }
        #endregion
        #region 登录会话，由存储修改为验证
        /// <summary>
        /// 登录会话
        /// </summary>
        /// <returns></returns>
        public Raldatro.Framework.Infrastructure.Extend.IRepositoryLoad<LogingSession, string> CreateLogingSession()
        {
            // Login sessions use the Extend Redis repository and interface, like the command
            // queue, payments info, verify messages and mileage cache.
            return new Raldatro.Framework.Repositories.Extend.RedisRepository<LogingSession, string>(
                (RedisContext)Uow.Get<PersistentCache.LogingSessionMapping>()
                );
        }
        #endregion
        #region 支付宝绑定存储
        /// <summary>
        /// 支付宝绑定存储
        /// </summary>
        /// <returns></returns>
        public Raldatro.Framework.Infrastructure.Extend.IRepositoryLoad<PaymentsInfo, String> CreatePaymentsInfo()
        {
            // Payment binding records go through the Extend RedisRepository over
            // PaymentsInfoMapping, keyed by string.
            return new Raldatro.Framework.Repositories.Extend.RedisRepository<PaymentsInfo, string>(
                (RedisContext)Uow.Get<PersistentCache.PaymentsInfoMapping>()
                );
        }


        /// <summary>
        /// 微信延时下单
        /// </summary> 
        public IRepository<DelayPlaceOrder, string> CreateDelayPlaceOrder()
        {
            // Delayed orders sit among the Redis stores, but this is a MongoDB repository over
            // DelayPlaceOrderMapping with string keys.
            return new MongoRepository<DelayPlaceOrder, string>(
               (MongoContext)Uow.Get<DelayPlaceOrderMapping>()
               );
        }
        #endregion
        /// <summary>
        /// 存储验证
        /// </summary>
        /// <returns></returns>
        public Raldatro.Framework.Infrastructure.Extend.IRepositoryLoad<VerifyMessage, String> CreateVerifyMessage()
        {
            // Verification messages use the Extend Redis repository over VerifyMessageMapping.
            return new Raldatro.Framework.Repositories.Extend.RedisRepository<VerifyMessage, string>(
                (RedisContext)Uow.Get<PersistentCache.VerifyMessageMapping>()
                );
        }

        /// <summary>
        /// 支付订单
        /// </summary>
        /// <returns></returns>
        public IRepository<PaymentsBill, String> CreatePaymentsBill()
        {
            // Payment bills go to FinanceMapping with string keys. The recharge failures below use
            // the same mapping with Guid keys.
            return new MongoRepository<GpsModel.Payments.PaymentsBill, string>(
                (MongoContext)Uow.Get<FinanceMapping>()
                );
        }

        /// <summary>
        /// 充值失败表
        /// </summary>
        /// <returns></returns>
        public IRepository<RechargeFail, Guid> CreateRechargeFail()
        {
            // Recharge failures share FinanceMapping with bills and product info.
            return new MongoRepository<GpsModel.Payments.RechargeFail, Guid>(
                (MongoContext)Uow.Get<FinanceMapping>()
                );
        }

        /// <summary>
        /// 持久化内存里面的里程（保存历史信息）
        /// </summary>
        /// <returns></returns>
        public Raldatro.Framework.Infrastructure.Extend.IRepositoryLoad<GpsMileage, String> CreateGpsMileageCache()
        {
            // GpsMileage has two stores. This Extend Redis repository over MileageCacheMapping
            // takes no time, while CreateGpsMileage builds a MongoDB repository bound by a time.
            return new Raldatro.Framework.Repositories.Extend.RedisRepository<GpsMileage, String>((RedisContext)Uow.Get<MileageCacheMapping>());
        }
        /// <summary>
        /// 日报统计
        /// </summary>
        /// <returns></returns>
        public IRepositoryLoad<GpsMileage, String> CreateGpsMileage(DateTime time)
        {
            // Daily mileage is date-bound: the time goes through GetTableNameLimit with
            // MileageMapping. The result is typed IRepositoryLoad, though it comes from the
            // imported namespace, not the Extend one used for the mileage cache.
            return new MongoRepository<GpsMileage, String>(
                (MongoContext)Uow.Get<MileageMapping, IGetTableName>(new GetTableNameLimit(time))
                );
        }
        /// <summary>
        /// 报警统计每日索引
        /// </summary>
        /// <returns></returns>
        public IRepositoryLoad<GpsWarnCount, String> CreateGpsWarnCount(DateTime time)
        {
            // Warning counts and warning history both use WarnMapping with the caller's time, so
            // for one time both contexts come from the same mapping and table-name input.
            return new MongoRepository<GpsWarnCount, string>(
                (MongoContext)Uow.Get<WarnMapping, IGetTableName>(new GetTableNameLimit(time))
                );
        }

        /// <summary>
        /// Same WarnMapping and time handling as CreateGpsWarnCount, with string keys.
        /// </summary>
        public IRepositoryLoad<GpsWarningHis, String> CreateGpsWarningHis(DateTime time)
        {
            return new MongoRepository<GpsWarningHis, string>(
                (MongoContext)Uow.Get<WarnMapping, IGetTableName>(new GetTableNameLimit(time))
                );
        }

        /// <summary>
        /// History and device logs share GpsHistoryMapping, and both wrap the caller's time in
        /// GetTableNameLimit.
        /// </summary>
        public IRepositoryLoad<GpsHistory, String> CreateGpsHistory(DateTime time)
        {
            return new MongoRepository<GpsHistory, string>((MongoContext)Uow.Get<GpsHistoryMapping, IGetTableName>(new GetTableNameLimit(time)));
        }

        /// <summary>
        /// Device logs reuse GpsHistoryMapping instead of a mapping of their own.
        /// </summary>
        public IRepositoryLoad<GpsDeviceLog, String> CreateGpsDeviceLog(DateTime time)
        {
            return new MongoRepository<GpsDeviceLog, String>((MongoContext)Uow.Get<GpsHistoryMapping, IGetTableName>(new GetTableNameLimit(time)));
        }

        /// <summary>
        /// Latitude/longitude history has its own GpsHistoryLatLngMapping and is also bound by
        /// time.
        /// </summary>
        public IRepositoryLoad<GpsHistoryLatLng, String> CreateGpsHistoryLatLng(DateTime time)
        {
            return new MongoRepository<GpsHistoryLatLng, String>(
                (MongoContext)Uow.Get<GpsHistoryLatLngMapping, IGetTableName>(new GetTableNameLimit(time))
                );
        }


        /// <summary>
        /// 超速统计
        /// </summary>
        /// <returns></returns>
        public IRepositoryLoad<GpsSpeeding, String> CreateGpsSpeeding(DateTime time)
        {
            // Speeding records use Reports.GpsSpeedingMapping, named with its sub-namespace, and
            // pass the time through GetTableNameLimit.
            return new MongoRepository<GpsSpeeding, string>(
                (MongoContext)Uow.Get<Reports.GpsSpeedingMapping, IGetTableName>(new GetTableNameLimit(time))
                );
        }

        /// <summary>
        /// 停车统计
        /// </summary>
        /// <returns></returns>
        public IRepositoryLoad<GpsStops, String> CreateGpsStops(DateTime time)
        {
            // Stop records use GpsStopsMapping and are bound by the time argument.
            return new MongoRepository<GpsStops, string>(
                (MongoContext)Uow.Get<GpsStopsMapping, IGetTableName>(new GetTableNameLimit(time))
                );
        }

        /// <summary>
        /// ACC状态统计
        /// </summary>
        /// <returns></returns>
        public IRepositoryLoad<GpsAccStatus, String> CreateGpsAccStatus(DateTime time)
        {
            // ACC status records are bound by time under GpsAccStatusMapping, which
            // CreateGpsAccMil reuses for ACC mileage.
            return new MongoRepository<GpsAccStatus, string>(
                (MongoContext)Uow.Get<GpsAccStatusMapping, IGetTableName>(new GetTableNameLimit(time))
                );
        }
        /// <summary>
        /// 温度统计
        /// </summary>
        /// <returns></returns>
        public IRepositoryLoad<GpsTemp, String> CreateGpsTemp(DateTime time)
        {
            // Temperature records use the unqualified GpsTempMapping. The visitor-flow and
            // air-quality repositories name ReportsStatus.GpsTempMapping explicitly.
            return new MongoRepository<GpsTemp, string>((MongoContext)Uow.Get<GpsTempMapping, IGetTableName>(new GetTableNameLimit(time)));
        }
        /// <summary>
        /// 油量统计
        /// </summary>
        /// <returns></returns>
        public IRepositoryLoad<GpsFuelOil, String> CreateGpsFuelOil(DateTime time)
        {
            // Fuel records use GpsFuelOilMapping with the caller's time.
            return new MongoRepository<GpsFuelOil, string>((MongoContext)Uow.Get<GpsFuelOilMapping, IGetTableName>(new GetTableNameLimit(time)));
        }

        /// <summary>
        /// 最后报警
        /// </summary>
        /// <returns></returns>
        public IRepositoryLoad<GpsLastWarn, String> CreateGpsLastWarn()
        {
            // The last warning is held in Redis under LastWarnMapping and takes no time, unlike
            // the time-bound MongoDB warning repositories.
            return new RedisRepository<GpsLastWarn, string>((RedisContext)Uow.Get<LastWarnMapping>());
        }


        /// <summary>
        /// 平安告知
        /// </summary>
        /// <returns></returns>
        public IRepository<Information, Guid> CreateInformation()
        {
            // Information records use MongoMapping with Guid keys.
            return new MongoRepository<Information, Guid>(
                (MongoContext)Uow.Get<MongoMapping>()
                );
        }

        #region 用户4s
        /// <summary>
        /// 年检预约提交
        /// </summary>
        /// <returns></returns>
        public IRepository<AnnualBookingOnline, Guid> CreateAnnualBookingOnline()
        {
            // Every repository in this region, including the bookings, process logs,
            // advertisements, template and statistics, uses MongoMapping with Guid keys and no
            // table-name argument.
            return new MongoRepository<AnnualBookingOnline, Guid>(
                (MongoContext)Uow.Get<MongoMapping>()
                );
        }
        /// <summary>
        /// 车辆过户流程
        /// </summary>
        /// <returns></returns>
        public IRepository<ChangeCarProcessLogging, Guid> CreateChangeCarProcessLogging()
        {
            // Transfer process logs share MongoMapping with the transfer records from
            // CreateChangeCar.
            return new MongoRepository<ChangeCarProcessLogging, Guid>(
                (MongoContext)Uow.Get<MongoMapping>()
                );
        }
        /// <summary>
        ///保险预约提交
        /// </summary>
        /// <returns></returns>
        public IRepository<InsuranceBookingOline, Guid> CreateInsuranceBookingOline()
        {
            // Insurance bookings share MongoMapping with their process log from
            // CreateInsuranceBookingProcessLogging.
            return new MongoRepository<InsuranceBookingOline, Guid>(
                (MongoContext)Uow.Get<MongoMapping>()
                );
        }
        /// <summary>
        ///客户服务反馈
        /// </summary>
        /// <returns></returns>
        public IRepository<ServiceOnlineLog, Guid> CreateServiceOnlineLog()
        {
            // Service feedback logs use MongoMapping with Guid keys.
            return new MongoRepository<ServiceOnlineLog, Guid>(
                (MongoContext)Uow.Get<MongoMapping>()
                );
        }


        /// <summary>
        ///图片广告
        /// </summary>
        /// <returns></returns>
        public IRepository<PictureAdvertisement, Guid> CreatePictureAdvertisement()
        {
            // Picture ads and advertising management records share MongoMapping.
            return new MongoRepository<PictureAdvertisement, Guid>(
                (MongoContext)Uow.Get<MongoMapping>()
                );
        }

        /// <summary>
        ///广告信息管理
        /// </summary>
        /// <returns></returns>
        public IRepository<AdvertisingManage, Guid> CreateAdvertisingManage()
        {
            return new MongoRepository<AdvertisingManage, Guid>(
                (MongoContext)Uow.Get<MongoMapping>()
                );
        }
        /// <summary>
        ///年检逻辑
        /// </summary>
        /// <returns></returns>
        public IRepository<AnnualAuditProcessLogging, Guid> CreateAnnualAuditProcessLogging()
        {
            // Annual audit process logs sit on the same mapping as the bookings from
            // CreateAnnualBookingOnline.
            return new MongoRepository<AnnualAuditProcessLogging, Guid>(
                (MongoContext)Uow.Get<MongoMapping>()
                );
        }
        /// <summary>
        ///保险预约逻辑
        /// </summary>
        /// <returns></returns>
        public IRepository<InsuranceBookingProcessLogging, Guid> CreateInsuranceBookingProcessLogging()
        {
            // Insurance process logs use MongoMapping with Guid keys.
            return new MongoRepository<InsuranceBookingProcessLogging, Guid>(
                (MongoContext)Uow.Get<MongoMapping>()
                );
        }
        /// <summary>
        ///维保预约提交逻辑
        /// </summary>
        /// <returns></returns>
        public IRepository<MaintenanceProcessLogging, Guid> CreateMaintenanceProcessLogging()
        {
            // Maintenance process logs share MongoMapping with the maintenance records from
            // CreateMaintenance.
            return new MongoRepository<MaintenanceProcessLogging, Guid>(
                (MongoContext)Uow.Get<MongoMapping>()
                );
        }
        /// <summary>
        ///预约逻辑提交
        /// </summary>
        /// <returns></returns>
        public IRepository<NotesOnlineProcessLogging, Guid> CreateNotesOnlineProcessLogging()
        {
            // Booking process logs share MongoMapping with the booking records from
            // CreateNotesOnline.
            return new MongoRepository<NotesOnlineProcessLogging, Guid>(
                (MongoContext)Uow.Get<MongoMapping>()
                );
        }
        /// <summary>
        ///上门维修
        /// </summary>
        /// <returns></returns>
        public IRepository<VisitMaintenanceProcessLogging, Guid> CreateVisitMaintenanceProcessLogging()
        {
            // Home-repair process logs share MongoMapping with the records from
            // CreateVisitMaintenance.
            return new MongoRepository<VisitMaintenanceProcessLogging, Guid>(
                (MongoContext)Uow.Get<MongoMapping>()
                );
        }


        /// <summary>
        ///模板
        /// </summary>
        /// <returns></returns>
        public IRepository<Template, Guid> CreateTemplate()
        {
            // Templates use MongoMapping, keyed by Guid.
            return new MongoRepository<Template, Guid>(
                (MongoContext)Uow.Get<MongoMapping>()
                );
        }


        /// <summary>
        ///服务点电话
        /// </summary>
        /// <returns></returns>
        public IRepository<ServicePhone, Guid> CreateServicePhone()
        {
            // Service phone records use MongoMapping, keyed by Guid.
            return new MongoRepository<ServicePhone, Guid>(
                (MongoContext)Uow.Get<MongoMapping>()
                );
        }


        /// <summary>
        ///预约维修数量统计
        /// </summary>
        /// <returns></returns>
        public IRepository<AppointmentCount, Guid> CreateAppointmentCount()
        {
            // Appointment counts use MongoMapping, keyed by Guid.
            return new MongoRepository<AppointmentCount, Guid>(
                (MongoContext)Uow.Get<MongoMapping>()
                );
        }


        /// <summary>
        ///实时救援数据统计
        /// </summary> 
        public IRepository<SeekHelpRecord, Guid> CreateSeekHelpRecord()
        {
            // Rescue records use MongoMapping, keyed by Guid.
            return new MongoRepository<SeekHelpRecord, Guid>(
                (MongoContext)Uow.Get<MongoMapping>()
                );
        }


        /// <summary>
        ///平安告知数据统计
        /// </summary>  
        public IRepository<InformationsRecord, Guid> CreateInformationsRecord()
        {
            // InformationsRecord shares MongoMapping with the Information repository from
            // CreateInformation.
            return new MongoRepository<InformationsRecord, Guid>(
                (MongoContext)Uow.Get<MongoMapping>()
                );
        }
        /// <summary>
        ///车辆过户
        /// </summary>  
        public IRepository<ChangeCar, Guid> CreateChangeCar()
        {
            // Transfer records use MongoMapping, keyed by Guid.
            return new MongoRepository<ChangeCar, Guid>(
                (MongoContext)Uow.Get<MongoMapping>()
                );
        }
        /// <summary>
        ///车辆维护表
        /// </summary>
        /// <returns></returns>
        public IRepository<Maintenance, Guid> CreateMaintenance()
        {
            // Maintenance records use MongoMapping, keyed by Guid.
            return new MongoRepository<Maintenance, Guid>(
                (MongoContext)Uow.Get<MongoMapping>()
                );
        }
        /// <summary>
        ///上门维修表
        /// </summary>
        /// <returns></returns>
        public IRepository<VisitMaintenance, Guid> CreateVisitMaintenance()
        {
            // Home-repair records use MongoMapping, keyed by Guid.
            return new MongoRepository<VisitMaintenance, Guid>(
                (MongoContext)Uow.Get<MongoMapping>()
                );
        }
        /// <summary>
        ///预约记录表
        /// </summary>
        /// <returns></returns>
        public IRepository<NotesOnline, Guid> CreateNotesOnline()
        {
            // Booking records use MongoMapping, keyed by Guid.
            return new MongoRepository<NotesOnline, Guid>(
                (MongoContext)Uow.Get<MongoMapping>()
                );
        }


        #endregion

        /// <summary>
        /// 账户登录日志
        /// </summary>
        /// <returns></returns>
        public IRepository<UserLoginLog, Guid> CreateUserLoginLog()
        {
            // Login logs sit outside the 4S region but still use MongoMapping.
            return new MongoRepository<UserLoginLog, Guid>(
                (MongoContext)Uow.Get<MongoMapping>()
                );
        }
        /// <summary>
        /// 运营统计报表
        /// </summary>
        /// <returns></returns>
        public IRepository<GpsVehicleLog, Guid> CreateGpsVehicleLog()
        {
            // Vehicle operation logs go to MongoHisMapping, alongside the history repositories,
            // though they are declared far from them.
            return new MongoRepository<GpsVehicleLog, Guid>(
                (MongoContext)Uow.Get<MongoHisMapping>()
                );
        }
        /// <summary>
        /// 车辆档案表
        /// </summary>
        /// <returns></returns>
        public IRepository<GpsVehicleFiles, Guid> CreateGpsVehicleFiles()
        {
            // Vehicle files, order information, machine files, policies and the later archive
            // repositories use AccountMapping with Guid keys.
            return new MongoRepository<GpsVehicleFiles, Guid>(
                (MongoContext)Uow.Get<AccountMapping>()
                );
        }
        /// <summary>
        /// 订单信息表
        /// </summary>
        /// <returns></returns>
        public IRepository<OrderInformation, Guid> CreateOrderInformation()
        {
            // Order information shares AccountMapping with the vehicle files.
            return new MongoRepository<OrderInformation, Guid>(
                (MongoContext)Uow.Get<AccountMapping>()
                );
        }
        /// <summary>
        /// 风控抵押记录表
        /// </summary>
        /// <returns></returns>
        public IRepository<GpsPledge, Guid> CreateGpsPledge()
        {
            // Pledge records use ExtendedServiceMapping, while the pledge, separation and
            // residence reports use RiskManagementReportMapping.
            return new MongoRepository<GpsPledge, Guid>(
                (MongoContext)Uow.Get<ExtendedServiceMapping>()
                );
        }
        /// <summary>
        /// 二次拆机报表
        /// </summary>
        /// <returns></returns>
        public IRepository<GpsDeviceSeparationReport, Guid> CreateGpsDeviceSeparationReport()
        {
            // Separation reports go to RiskManagementReportMapping with Guid keys.
            return new MongoRepository<GpsDeviceSeparationReport, Guid>(
                (MongoContext)Uow.Get<RiskManagementReportMapping>()
                );
        }
        /// <summary>
        /// 风控抵押报表
        /// </summary>
        /// <returns></returns>
        public IRepository<GpsPledgeReport, Guid> CreateGpsPledgeReport()
        {
            // Pledge reports share RiskManagementReportMapping with the separation and residence
            // reports.
            return new MongoRepository<GpsPledgeReport, Guid>(
                (MongoContext)Uow.Get<RiskManagementReportMapping>()
                );
        }
        /// <summary>
        /// 风控超长停留报表
        /// </summary>
        /// <returns></returns>
        public IRepository<GpsResidenceReport, Guid> CreateGpsResidenceReport()
        {
            // Residence reports are the third entity type on RiskManagementReportMapping.
            return new MongoRepository<GpsResidenceReport, Guid>(
                (MongoContext)Uow.Get<RiskManagementReportMapping>()
                );
        }
        /// <summary>
        /// 挽车乐 二维码 自动过期 表
        /// </summary>
        /// <returns></returns>
        public IRepository<GiftReport, Guid> CreateQRCodeAutoTopUp()
        {
            // Builds a repository for GiftReport entities over QRCodeInfoMapping, the mapping
            // shared with the QR code repositories.
            return new MongoRepository<GiftReport, Guid>(
                (MongoContext)Uow.Get<QRCodeInfoMapping>()
                 );
        }

        /// <summary>
        /// 车辆档案
        /// </summary>
        /// <returns></returns>
        public IRepository<VehicleFileList, Guid> CreateVehicleFileList()
        {
            // Vehicle file lists use AccountMapping with Guid keys.
            return new MongoRepository<VehicleFileList, Guid>(
                (MongoContext)Uow.Get<AccountMapping>()
                 );
        }

        /// <summary>
        /// 机器档案
        /// </summary>
        /// <returns></returns>
        public IRepository<MachineFile, Guid> CreateMachineFile()
        {
            // Machine files use AccountMapping with Guid keys.
            return new MongoRepository<MachineFile, Guid>(
                (MongoContext)Uow.Get<AccountMapping>()
                 );
        }

        /// <summary>
        /// 车辆保险
        /// </summary>
        /// <returns></returns>
        public IRepository<VehiclePolicy, Guid> CreateVehiclePolicy()
        {
            // Vehicle policies use AccountMapping with Guid keys.
            return new MongoRepository<VehiclePolicy, Guid>(
                (MongoContext)Uow.Get<AccountMapping>()
                 );
        }

        /// <summary>
        /// 违章数据
        /// </summary>
        /// <returns></returns>
        public IRepository<VehicleDaily, Guid> CreateVehicleDailyList()
        {
            // Violation data uses Reports.ViolationRecordMapping, named with its sub-namespace.
            return new MongoRepository<VehicleDaily, Guid>(
                (MongoContext)Uow.Get<Reports.ViolationRecordMapping>()
                 );
        }
        /// <summary>
        /// 运营路线
        /// </summary>
        /// <returns></returns>
        public IRepository<GpsRouteLine, Guid> CreateGpsRouteLine()
        {
            // Route lines and car-route bindings use RouteInfoMapping, while route records use
            // RouteRecordMapping.
            return new MongoRepository<GpsRouteLine, Guid>(
                (MongoContext)Uow.Get<RouteInfoMapping>()
                 );
        }
        /// <summary>
        /// 运营路线记录
        /// </summary>
        /// <returns></returns>
        public IRepository<GpsRouteRecord, Guid> CreateGpsRouteLineReport()
        {
            // Route records are GpsRouteRecord entities over RouteRecordMapping, keyed by Guid.
            return new MongoRepository<GpsRouteRecord, Guid>(
                (MongoContext)Uow.Get<RouteRecordMapping>()
                 );
        }
        /// <summary>
        /// 车辆绑定运营路线
        /// </summary>
        /// <returns></returns>
        public IRepository<GpsCarBindRouteLine, Guid> CreateGpsCarBindRoute()
        {
            // Car-route bindings share RouteInfoMapping with the route lines.
            return new MongoRepository<GpsCarBindRouteLine, Guid>(
                (MongoContext)Uow.Get<RouteInfoMapping>()
                 );
        }

        /// <summary>
        /// SystemGpsPledge is keyed by string, unlike the Guid-keyed GpsPledge on the same
        /// ExtendedServiceMapping.
        /// </summary>
        public IRepository<GpsModel.RiskPledgePoint.SystemGpsPledge, String> CreateSystemGpsPledge()
        {
            return new MongoRepository<GpsModel.RiskPledgePoint.SystemGpsPledge, String>(
                (MongoContext)Uow.Get<ExtendedServiceMapping>()
                );
        }

        /// <summary>
        /// GpsEnclosureRecords shares EnclosureMapping with GpsEnclosureRecord.
        /// </summary>
        public IRepository<GpsModel.GpsEnclosureRecords, Guid> CreateGpsEnclosureRecords()
        {
            return new MongoRepository<GpsModel.GpsEnclosureRecords, Guid>((MongoContext)Uow.Get<EnclosureMapping>());
        }
        /// <summary>
        /// ACC行驶里程
        /// </summary>
        /// <returns></returns>
        public IRepositoryLoad<GpsAccMil, String> CreateGpsAccMil(DateTime time)
        {
            // ACC mileage reuses GpsAccStatusMapping with the time, so for a given time it is
            // bound the same way as CreateGpsAccStatus.
            return new MongoRepository<GpsAccMil, string>((MongoContext)Uow.Get<GpsAccStatusMapping, IGetTableName>(new GetTableNameLimit(time)));
        }

        /// <summary>
        /// 账户服务器缓存
        /// </summary>
        /// <returns></returns>
        public IRepository<GpsUserCache, string> CreateGpsUserCache()
        {
            // User cache records are a string-keyed MongoDB repository under AccountMapping.
            return new MongoRepository<GpsUserCache, string>(
                (MongoContext)Uow.Get<AccountMapping>()
                );
        }

        /// <summary>
        /// App levels use MongoMapping with Guid keys.
        /// </summary>
        public IRepository<AppLevel, Guid> CreateAppLevel()
        {
            return new MongoRepository<AppLevel, Guid>(
                (MongoContext)Uow.Get<MongoMapping>()
                );
        }
        /// <summary>
        /// 交付3期（表格缺失）
        /// </summary>
        /// <returns></returns>
        public IRepository<PaymentManage, Guid> CreatePaymentManage()
        {
            // Payment management records use AccountMapping with Guid keys.
            return new MongoRepository<PaymentManage, Guid>(
                (MongoContext)Uow.Get<AccountMapping>()
                );
        }
        /// <summary>
        /// 交付3期（表格缺失）
        /// </summary>
        /// <returns></returns>
        public IRepository<PaymentConfig, Guid> CreatePaymentConfig()
        {
            // Payment configuration shares AccountMapping with payment management.
            return new MongoRepository<PaymentConfig, Guid>(
                (MongoContext)Uow.Get<AccountMapping>()
                );
        }

        /// <summary>
        /// WeChat location sharing uses WechatMapping with Guid keys. User positions in Redis come
        /// from CreateUserPosition instead.
        /// </summary>
        public IRepository<WechatLocationShare, Guid> CreateWechatLocationShare()
        {
            return new MongoRepository<WechatLocationShare, Guid>(
                (MongoContext)Uow.Get<WechatMapping>()
                );
        }

        /// <summary>
        /// Car order records use Route.RouteRecordMapping, written with its namespace, while
        /// CreateGpsRouteLineReport names RouteRecordMapping unqualified.
        /// </summary>
        public IRepository<GpsModel.ReportsState.CarOrderRecords, Guid> CreateCarOrderRecords()
        {
            return new MongoRepository<CarOrderRecords, Guid>(
                (MongoContext)Uow.Get<Route.RouteRecordMapping>()
                );
        }

        /// <summary>
        /// KB platform, customer and vehicle info all use AccountMapping.
        /// </summary>
        public IRepository<GpsModel.User4s.KBplatformInfo, Guid> CreateKBplatformInfo()
        {
            return new MongoRepository<GpsModel.User4s.KBplatformInfo, Guid>((MongoContext)Uow.Get<AccountMapping>());
        }

        public IRepository<GpsModel.User4s.KBcustomerInfo, Guid> CreateKBcustomerInfo()
        {
            return new MongoRepository<GpsModel.User4s.KBcustomerInfo, Guid>((MongoContext)Uow.Get<AccountMapping>());
        }

        /// <summary>
        /// Vehicle info is the only one of the three KB repositories keyed by string.
        /// </summary>
        public IRepository<GpsModel.User4s.KBvehicleInfo, String> CreateKBvehicleInfo()
        {
            return new MongoRepository<GpsModel.User4s.KBvehicleInfo, String>((MongoContext)Uow.Get<AccountMapping>());
        }

        /// <summary>
        /// 车机档案
        /// </summary>
        /// <returns></returns>
        public IRepository<VehiclesMechanicsDocument, Guid> CreateVehiclesMechanicsDocument()
        {
            // Mechanics documents use AccountMapping with Guid keys.
            return new MongoRepository<VehiclesMechanicsDocument, Guid>(
                (MongoContext)Uow.Get<AccountMapping>()
                 );
        }

        /// <summary>
        /// 车辆安全档案
        /// </summary>
        /// <returns></returns>
        public IRepository<SafetyFile, Guid> CreateSafetyFile()
        {
            // Safety files use AccountMapping with Guid keys.
            return new MongoRepository<SafetyFile, Guid>(
                (MongoContext)Uow.Get<AccountMapping>()
                 );
        }

        /// <summary>
        /// 车辆 授权书记录
        /// </summary>
        /// <returns></returns>
        public IRepository<EmpowerManage, Guid> CreateEmpowerManage()
        {
            // Authorization records use AccountMapping with Guid keys.
            return new MongoRepository<EmpowerManage, Guid>(
                (MongoContext)Uow.Get<AccountMapping>()
                 );
        }

        /// <summary>
        /// 门店客流统计
        /// </summary>
        /// <returns></returns>
        public IRepositoryLoad<GpsVisitorsFlow, String> CreateGpsVisitorsFlow(DateTime time)
        {
            // Visitor flow names ReportsStatus.GpsTempMapping and passes the time through
            // GetTableNameLimit.
            return new MongoRepository<GpsVisitorsFlow, String>(
                (MongoContext)Uow.Get<ReportsStatus.GpsTempMapping, IGetTableName>(new GetTableNameLimit(time))
                );
        }

        /// <summary>
        /// Air quality uses the same ReportsStatus.GpsTempMapping and time handling as visitor
        /// flow.
        /// </summary>
        public IRepositoryLoad<GpsAirQuality, String> CreateGpsAirQuality(DateTime time)
        {
            return new MongoRepository<GpsAirQuality, String>(
                (MongoContext)Uow.Get<ReportsStatus.GpsTempMapping, IGetTableName>(new GetTableNameLimit(time))
                );
        }

        /// <summary>
        /// 门店 推送服务 表格_Collection
        /// 
        /// </summary>
        /// <returns></returns>
        public IRepository<PushServiceList, Guid> CreatePushServiceList()
        {
            // Push service lists use AccountMapping with Guid keys.
            return new MongoRepository<PushServiceList, Guid>(
                (MongoContext)Uow.Get<AccountMapping>()
                 );
        }

        /// <summary>
        /// 系统运行控制表
        /// </summary>
        /// <returns></returns>
        public IRepository<GpsUniversalConfig, Guid> CreateGpsUniversalConfig()
        {
            // The control settings are an ordinary Guid-keyed MongoDB repository under
            // AccountMapping.
            return new MongoRepository<GpsUniversalConfig, Guid>(
                (MongoContext)Uow.Get<AccountMapping>()
                );
        }
    }
}
