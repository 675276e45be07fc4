/*
 * Binds GPS devices to an administrative division (province, city or district) or clears that
 * binding, storing the result in each device's fence-binding record. Every public entry point gets
 * the record through GpsEquipmentFenceBindingBll.LoadOrAdd, replaces its Division, passes it to
 * the repository's Update, and commits the repository factory's unit of work. Each reports true
 * when Commit returns more than zero. The level-and-code overloads first turn the code into a
 * division Id through GetId, which reads the city-center table and keeps the answer in an expiring
 * cache for 30 minutes. Level 3 skips that lookup and unbinds instead.
 */
using System;
using System.Linq;
using Raldatro.Framework.ToolKit.Cache;
using Raldatro.GpsBasicsBll.Enclosure;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel.Enclosure;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.AdministrativeFence
{
    public class BindingEquipmentBll
    {
        /// <summary>
        /// 绑定设备。
        /// </summary>
        /// <param name="imeiIds">新绑定的设备IMEI号集合</param>
        /// <param name="level">级别0省1市2区</param>
        /// <param name="code">编码</param>
        /// <returns>发送请求成功指（true，false）</returns>            
        public bool BindingEquipment(string imeiIds, int level, string code)
        {
            // imeiIds is a comma-separated list, so "a,b" becomes two device ids, each handled by
            // the loop below.
            var macids = imeiIds.Split(',');
            // Level 3 is not a division level here: it clears the binding of every listed device
            // and returns before any division lookup.
            if (level == 3)
            {
                return UnbindingEquipment(macids);
            }
            var repoFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsEquipmentFenceBindingRepo = repoFactory.CreateGpsEquipmentFenceBinding();
            var gpsEqFenceBindingBll = new GpsEquipmentFenceBindingBll();
            // The division Id is looked up once, before the loop, so every device in the list gets
            // the same Id.
            var id = GetId(level, code);
            foreach (var macid in macids)
            {
                var gpsEquipmentFenceBindingTemp = gpsEqFenceBindingBll.LoadOrAdd(macid);
                // The status is reset to NoProcessing on every new binding, whether LoadOrAdd
                // returned an existing record or a new one.
                gpsEquipmentFenceBindingTemp.Division = new DivisionsBinding
                {
                    Id = id,
                    Status = DefenceStatusEnum.NoProcessing
                };
                gpsEquipmentFenceBindingRepo.Update(gpsEquipmentFenceBindingTemp);
            }
            // All updates share one unit of work, so the whole list is written by a single Commit;
            // true means at least one change was saved.
            return repoFactory.GetUnitOfWork().Commit() > 0;
        }

        /// <summary>
        /// 绑定设备。
        /// </summary>
        /// <param name="userid">用户Id</param>
        /// <param name="level">级别0省1市2区</param>
        /// <param name="code">编码</param>
        /// <returns>发送请求成功指（true，false）</returns>            
        public bool BindingEquipment(Guid userid, int level, string code)
        {
            var repoFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserRepo = repoFactory.CreateGpsUser();
            var gpsUser = gpsUserRepo.Load(userid);
            // Without a matching user nothing is touched and false is returned, even for level 3.
            if(gpsUser==null)
                return false;
            // The user's own macid is the only device this overload handles.
            if (level == 3)
                return UnbindingEquipment(gpsUser.macid);
            var gpsEquipmentFenceBindingRepo = repoFactory.CreateGpsEquipmentFenceBinding();
            var gpsEqFenceBindingBll = new GpsEquipmentFenceBindingBll();
            var id = GetId(level, code);
                var gpsEquipmentFenceBindingTemp = gpsEqFenceBindingBll.LoadOrAdd(gpsUser.macid);
                gpsEquipmentFenceBindingTemp.Division = new DivisionsBinding
                {
                    Id = id,
                    Status = DefenceStatusEnum.NoProcessing
                };
                gpsEquipmentFenceBindingRepo.Update(gpsEquipmentFenceBindingTemp);
            return repoFactory.GetUnitOfWork().Commit() > 0;
        }

        /// <summary>
        /// 绑定设备。
        /// </summary>
        /// <param name="macid">设备mac地址</param>
        /// <param name="ereaId">区域Id</param>
        /// <returns>发送请求成功指（true，false）</returns>            
        public bool BindingEquipment(string macid, Guid ereaId)
        {
            var repoFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsEquipmentFenceBindingRepo = repoFactory.CreateGpsEquipmentFenceBinding();
            var gpsEqFenceBindingBll = new GpsEquipmentFenceBindingBll();
            var gpsEquipmentFenceBindingTemp = gpsEqFenceBindingBll.LoadOrAdd(macid);
            // The area Id is used as given, with no level or code lookup and no cache.
            gpsEquipmentFenceBindingTemp.Division = new DivisionsBinding
            {
                Id = ereaId,
                Status = DefenceStatusEnum.NoProcessing
            };
            gpsEquipmentFenceBindingRepo.Update(gpsEquipmentFenceBindingTemp);
            return repoFactory.GetUnitOfWork().Commit() > 0;
        }

        /// <summary>
        /// 解绑设备。
        /// </summary>
        /// <param name="imeiIds">解绑的设备mac地址</param>
        /// <returns>发送请求成功指（true，false）</returns>
        private bool UnbindingEquipment(string[] imeiIds)
        {
            var repoFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsEquipmentFenceBindingRepo = repoFactory.CreateGpsEquipmentFenceBinding();
            var gpsEqFenceBindingBll = new GpsEquipmentFenceBindingBll();
            foreach (var macid in imeiIds)
            {
                var gpsEquipmentFenceBindingTemp = gpsEqFenceBindingBll.LoadOrAdd(macid);
                // Unbinding keeps the record and replaces Division with a new DivisionsBinding
                // whose Id and Status are not set.
                gpsEquipmentFenceBindingTemp.Division = new DivisionsBinding();
                gpsEquipmentFenceBindingRepo.Update(gpsEquipmentFenceBindingTemp);
            }
            return repoFactory.GetUnitOfWork().Commit() > 0;
        }

        /// <summary>
        /// 解绑设备。
        /// </summary>
        /// <param name="macid">解绑的设备mac地址</param>
        /// <returns>发送请求成功指（true，false）</returns>
        public bool UnbindingEquipment(string macid)
        {
            var repoFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsEquipmentFenceBindingRepo = repoFactory.CreateGpsEquipmentFenceBinding();
            var gpsEqFenceBindingBll = new GpsEquipmentFenceBindingBll();
            var gpsEquipmentFenceBindingTemp = gpsEqFenceBindingBll.LoadOrAdd(macid);
            // This is the single-device form of the unbinding above, committed on its own.
            gpsEquipmentFenceBindingTemp.Division = new DivisionsBinding();
            gpsEquipmentFenceBindingRepo.Update(gpsEquipmentFenceBindingTemp);
            return repoFactory.GetUnitOfWork().Commit() > 0;
        }

        /// <summary>
        /// 根据code 查id
        /// </summary>
        /// <param name="level"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public Guid GetId(int level, string code)
        {
            // The key joins the runtime type name, level and code, so each level/code pair is
            // cached separately. For example, level 1 with code "A1" gives
            // "<FullName>:GetId:1:A1".
            var key = String.Format("{0}:GetId:{1}:{2}", GetType().FullName, level, code);
            var cacheClient = new CacheObjExpirePool();
            var ret = cacheClient.Get(key);
            // A cache hit returns without touching the repository.
            if (ret != null) return (Guid)ret;
            var repoFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsCityRepo = repoFactory.CreateGpsCityCenter();
            var id = Guid.Empty;
            // Each level filters on its own code column together with the matching Level value.
            // Any other level skips the switch, and id keeps its initial value.
            switch (level)
            {
                case 0:
                    id = gpsCityRepo.Query().SingleOrDefault(u => u.ProvinceCode == code && u.Level == 0).Id;
                    break;

                case 1:
                    id = gpsCityRepo.Query().SingleOrDefault(u => u.CityCode == code && u.Level == LevelEnum.City).Id;
                    break;

                case 2:
                    id = gpsCityRepo.Query().SingleOrDefault(u => u.DistrictCode == code && u.Level == LevelEnum.District).Id;
                    break;

            }
            // The result is cached for 30 minutes, whichever branch produced it.
            cacheClient.Set(key, id, new TimeSpan(0, 30, 0));
            return id;
        }
    }
}
