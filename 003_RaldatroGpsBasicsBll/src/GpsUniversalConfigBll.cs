/*
 * Keeps an in-memory copy of the universal configuration rows keyed by KeyType, and offers create,
 * read, update and delete operations that only grade-1 users may run. The static constructor loads
 * every row through Initial, which retries on failure, and RefreshCache reloads at most once every
 * ten minutes. Reads use two static dictionaries: the raw rows, and a cache of values already
 * converted to a requested type, which is emptied on each reload. The CRUD methods go straight to
 * the repository and leave both dictionaries alone, so their changes reach the cached readers only
 * after a later reload.
 */
using Raldatro.Framework.Log;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Repositories;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Raldatro.GpsBasicsBll
{
    /// <summary>
    /// 推送消息通用配置-增删查改
    /// </summary>

    public class GpsUniversalConfigBll
    {
        /// <summary>
        /// Raw rows by KeyType. Initial replaces the whole dictionary rather than editing it in
        /// place.
        /// </summary>
        private static IDictionary<string, Raldatro.GpsModel.GpsUniversalConfig> UniversalConfigDict { get; set; }
        /// <summary>
        /// 用于防止频繁创建引用对象引起的内存沉淀问题
        /// </summary>
        private static IDictionary<string, IItem> UniversalConfigDictObj { get; set; }

        /// <summary>
        /// Runs once before the first use of the type, so the first caller can block through every
        /// retry in Initial.
        /// </summary>
        static GpsUniversalConfigBll()
        {
            UniversalConfigDict = new Dictionary<string, Raldatro.GpsModel.GpsUniversalConfig>();
            UniversalConfigDictObj = new ConcurrentDictionary<string, IItem>();
            Initial();
        }
        private static void Initial()
        {
            // Worked count: the fatal log happens when a failure finds retry at 16, which gives 17
            // attempts and 16 two-second sleeps, about 32 seconds in total.
            int retry = 0;
            while (true)
            {
                //重试机制
                try
                {
                    var repertory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                    var list = repertory.CreateGpsUniversalConfig().Query().ToList();
                    // Sized to the row count; if two rows share a KeyType, the one later in the
                    // list overwrites the earlier.
                    var temp = new Dictionary<string, Raldatro.GpsModel.GpsUniversalConfig>(list.Count);
                    foreach (var item in list)
                    {
                        temp[item.KeyType] = item;
                    }
                    // The raw set is swapped first and then the typed cache is reset, so no value
                    // converted from the old rows survives the reload.
                    UniversalConfigDict = temp;
                    UniversalConfigDictObj = new ConcurrentDictionary<string, IItem>();
                }
                catch (Exception ex)
                {
                    if (retry > 15)
                    {
                        Logger.Fatal(String.Format("读取通用配置异常进入自杀模式:{0}", ex), null);
                        // After the final failure the loop ends and the previous dictionaries stay
                        // in place (empty ones on the first load).
                        break;
                    }
                    retry++;
                    System.Threading.Thread.Sleep(2000);
                    continue;
                }
                break;
            }
        }
        /// <summary>
        /// Starts two days back so the first RefreshCache call always reloads.
        /// </summary>
        private static DateTime ListTime { get; set; } = DateTime.Now.AddDays(-2);
        public void RefreshCache()
        {
            // Only reloads when more than ten minutes have passed: a call 4 minutes after the last
            // reload does nothing, one 11 minutes after reloads.
            if (DateTime.Now.Subtract(ListTime).TotalMinutes > 10)
            {
                // Stamped before Initial runs, so even a failed reload holds off the next attempt
                // for ten minutes.
                ListTime = DateTime.Now;
                Initial();
            }
        }

        /// <summary>
        /// 尝试获取值
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <param name="keyType"></param>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool TryGetValInfo<TEntity>(string keyType, out TEntity entity)
        {
            // The typed cache is checked first; once a key has an entry here, the raw dictionary
            // is not consulted again until the next reload.
            if (UniversalConfigDictObj.TryGetValue(keyType, out IItem o))
            {
                // A null miss marker, or a value cached under a different TEntity, fails this
                // test, so the first type a key is read as decides the result for other types
                // until a reload.
                if (o is Item<TEntity> t)
                {
                    entity = t.Data;
                    return true;
                }
                entity = default(TEntity);
                return false;
            }
            if (UniversalConfigDict.TryGetValue(keyType, out Raldatro.GpsModel.GpsUniversalConfig config))
            {
                // The value is trimmed and converted once per key per reload, and the result is
                // kept for later calls.
                var data = config.ValInfo.Trim().ToRedisObject<TEntity>();
                UniversalConfigDictObj[keyType] = new Item<TEntity>()
                {
                    Data = data
                };
                entity = data;
                return true;
            }
            // A null entry records the miss, so repeat lookups of an unknown key are answered from
            // the cache.
            UniversalConfigDictObj[keyType] = null;
            entity = default(TEntity);
            return false;
        }

        /// <summary>
        /// 尝试获取指定配置
        /// </summary>
        public bool TryGetValInfoString(string keyType, out string entity)
        {
            // Reads the raw untrimmed string and bypasses the typed cache, so a type mismatch
            // there has no effect on this method.
            if (UniversalConfigDict.TryGetValue(keyType, out Raldatro.GpsModel.GpsUniversalConfig config))
            {
                entity = config.ValInfo;
                return true;
            }
            entity = null;
            return false;
        }
        /// <summary>
        /// 获取KEY的专用键值
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <param name="keyType"></param>
        /// <returns></returns>
        public TEntity Find<TEntity>(string keyType)
        {
            // Gives default(TEntity) both for a missing key and for a key cached under another
            // type.
            if (TryGetValInfo(keyType, out TEntity entity)) return entity;
            return default(TEntity);
        }
        /// <summary>
        /// 判断是否包含指定的KeyInfo
        /// </summary>
        /// <param name="keyType"></param>
        /// <returns></returns>
        public bool ContainsKey(string keyType)
        {
            // Checks only the raw rows, so it can be true while TryGetValInfo returns false for
            // the same key.
            return UniversalConfigDict.ContainsKey(keyType);
        }
        /// <summary>
        /// 获取通用配置信息
        /// </summary>
        /// <returns></returns>
        public List<UniversalConfigDto> GetGpsUniversalConfigInfo(Guid userid)
        {
            List<UniversalConfigDto> UniversalConfigDtoList = new List<UniversalConfigDto>();
            var repository = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            //用户主体对象
            var userSort = repository.CreateGpsUserSort();
            //创建用户对象
            var userCurrent = userSort.Query().Where(row => row.Id == userid).FirstOrDefault();
            // Unknown users and users whose grade is not 1 both get null, the same as the no-rows
            // case below.
            if (userCurrent == null)
            {
                return null;
            }
            if (userCurrent.grade != 1)
            {
                return null;
            }
            var universalConfig = repository.CreateGpsUniversalConfig();
            // Reads the repository, not the cache; only rows whose AddTime is before the local
            // current time are returned.
            var query = universalConfig.Query().Where(row => row.AddTime < DateTime.Now).ToArray();
            if (query.Length == 0)
            {
                // No matching rows gives null rather than an empty list.
                return null;
            }
            foreach (var dt in query)
            {
                UniversalConfigDto universalConfigDto = new UniversalConfigDto();
                universalConfigDto.Id = dt.Id;
                universalConfigDto.KeyType = dt.KeyType;
                universalConfigDto.ValInfo = dt.ValInfo;
                universalConfigDto.Describe = dt.Describe;
                // AddTime is converted to an Int64 through GetTime for the DTO.
                universalConfigDto.AddTime = dt.AddTime.GetTime();
                UniversalConfigDtoList.Add(universalConfigDto);
            }
            return UniversalConfigDtoList;

        }
        /// <summary>       
        /// 获取一条特定的信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public UniversalConfigDto GetSingleInfo(Guid userid, Guid id)
        {
            // Only KeyType, ValInfo and Describe are filled, so Id and AddTime keep their default
            // values.
            UniversalConfigDto universalConfigDto = new UniversalConfigDto();
            var repository = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var userSort = repository.CreateGpsUserSort();
            var userCurrent = userSort.Query().Where(row => row.Id == userid).FirstOrDefault();
            if (userCurrent == null)
            {
                return null;
            }
            if (userCurrent.grade != 1)
            {
                return null;
            }
            var universal = repository.CreateGpsUniversalConfig();
            var singleDt = universal.Query().Where(row => row.Id == id).FirstOrDefault();
            if (singleDt != null)
            {
                universalConfigDto.KeyType = singleDt.KeyType;
                universalConfigDto.ValInfo = singleDt.ValInfo;
                universalConfigDto.Describe = singleDt.Describe;
                return universalConfigDto;
            }
            return null;
        }
        /// <summary>
        /// 修改推送信息
        /// </summary>
        /// <param name="configDto"></param>
        /// <returns></returns>
        public bool EditGpsUniversalConfigInfo(Guid userid, UniversalConfigDto configDto, Guid id)
        {
            var repository = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var userCurrent = repository.CreateGpsUserSort().Query().Where(row => row.Id == userid).FirstOrDefault();
            // Both an unknown user and a grade other than 1 yield false, the same result as a
            // missing row.
            if (userCurrent == null || userCurrent.grade != 1)
            {
                return false;
            }
            var universalConfig = repository.CreateGpsUniversalConfig();
            var editDt = universalConfig.Query().Where(o => o.Id == id).FirstOrDefault();

            if (editDt == null) return false;
            // A null or empty DTO field keeps the stored value, so this method cannot set a field
            // to empty.
            editDt.KeyType = (string.IsNullOrEmpty(configDto.KeyType) ? editDt.KeyType : configDto.KeyType);
            editDt.ValInfo = (string.IsNullOrEmpty(configDto.ValInfo) ? editDt.ValInfo : configDto.ValInfo);
            editDt.Describe = (string.IsNullOrEmpty(configDto.Describe) ? editDt.Describe : configDto.Describe);
            // Every edit restamps AddTime with UTC time.
            editDt.AddTime = DateTime.UtcNow;
            universalConfig.Update(editDt);
            // Success means the commit reported at least one affected row; the cached dictionaries
            // keep the old value until a reload.
            return repository.GetUnitOfWork().Commit() > 0;
        }

        /// <summary>
        /// 增加一条推送消息
        /// </summary>
        /// <returns></returns>
        public bool AddGpsUniversalConfigInfo(Guid userid, UniversalConfigDto configDto)
        {
            var repository = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var userSort = repository.CreateGpsUserSort();
            var userCurrent = userSort.Query().Where(row => row.Id == userid).FirstOrDefault();
            if (userCurrent == null)
            {
                return false;
            }
            if (userCurrent.grade != 1)
            {
                return false;
            }
            var universal = repository.CreateGpsUniversalConfig();
            GpsModel.GpsUniversalConfig UniversalConfig = new GpsModel.GpsUniversalConfig();
            // All three fields are required, but a KeyType that already exists is not rejected.
            if (string.IsNullOrEmpty(configDto.KeyType) || string.IsNullOrEmpty(configDto.ValInfo) || string.IsNullOrEmpty(configDto.Describe))
            {
                return false;
            }
            // The new row gets a fresh Guid and a UTC AddTime.
            UniversalConfig.Id = Guid.NewGuid();
            UniversalConfig.KeyType = configDto.KeyType;
            UniversalConfig.ValInfo = configDto.ValInfo;
            UniversalConfig.Describe = configDto.Describe;
            UniversalConfig.AddTime = DateTime.UtcNow;
            universal.Insert(UniversalConfig);
            return repository.GetUnitOfWork().Commit() > 0;
        }



        /// <summary>
        /// 删除一条通用配置信息
        /// </summary>
        /// <returns></returns>
        public ErrMessgeDto DelGpsUniversalConfigInfo(Guid id, Guid userid)
        {
            var repository = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var universalConfig = repository.CreateGpsUniversalConfig();
            // The row is looked up before the user checks, and a missing row gives the same
            // SystemError as a failed check.
            var delDt = universalConfig.Query().Where(row => row.Id == id).FirstOrDefault();
            var userSort = repository.CreateGpsUserSort();
            var userCurrent = userSort.Query().Where(row => row.Id == userid).FirstOrDefault();
            if (userCurrent == null)
            {
                return ErrMessgeDto.SystemError;
            }
            if (userCurrent.grade != 1)
            {
                return ErrMessgeDto.SystemError;
            }
            if (delDt == null)
            {
                return ErrMessgeDto.SystemError;
            }
            universalConfig.Delete(delDt);
            // SystemError also covers a commit with no affected rows, so callers cannot tell the
            // failure causes apart.
            return repository.GetUnitOfWork().Commit() > 0 ? ErrMessgeDto.ReSuccess : ErrMessgeDto.SystemError;
        }
        #region INTERNAL BUSSINE
        /// <summary>
        /// Marker interface that lets one dictionary hold converted values of different types, told
        /// apart by pattern matching.
        /// </summary>
        private interface IItem
        {
        }
        /// <summary>
        /// Wraps one converted value together with its type argument; a null dictionary entry
        /// stands for a known miss instead.
        /// </summary>
        private class Item<T> : IItem
        {
            public T Data { get; set; }
        }
        public class UniversalConfigDto
        {
            public Guid Id { get; set; }
            public String KeyType { get; set; }
            public String ValInfo { get; set; }            
            public String Describe { get; set; }
            /// <summary>
            /// Filled from the entity's AddTime through GetTime.
            /// </summary>
            public Int64 AddTime { get; set; }
        }
        #endregion
    }
}
