/*
 * Manages third-party application records (AppLevel) that are keyed by ApplyId and tied to a
 * GpsUserSort through SortId, and also writes a few related fields on other tables. Every method
 * gets an IRepositoryFactory from ServiceLocator, loads entities through repositories that factory
 * creates, and then, where it changes data, calls GetUnitOfWork().Commit() and reports success as
 * a count above zero. The admin username in an AppLevelDto is turned into a SortId on the way in
 * (Add, Edit) and back into a username on the way out (GetList, Get), via GpsUserSort. SetApplyID
 * and ClearApplyID write the AppId of a GpsUserSort, and SetApplyID only accepts an ApplyId that
 * already has an AppLevel record. The Extend methods read and change an AppLevel's ExtData
 * key/value pairs.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;
using Raldatro.GpsModel.VerifyMessage;
using Raldatro.LocationService.Dtos.BetteryVConfig;
using Raldatro.LocationService.Dtos.OtherConfig;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
namespace Raldatro.GpsBasicsBll.OtherConfig
{
    /// <summary>
    ///第三方应用等级表
    /// </summary>
    public class AppLevelBll
    {
        /// <summary>
        /// Returns false without committing in two cases: an AppLevel with the same ApplyId already
        /// exists, or no GpsUserSort has dto.Admin as its username. Id and AddTime are not set
        /// here, so the entity's own defaults or the store supply them.
        /// </summary>
        public bool Add(AppLevelDto dto)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = repositoryFactory.CreateAppLevel();
            // This lookup is what keeps ApplyId unique for records created through Add; with two
            // records sharing an ApplyId, Get(string) and SetApplyID would only see the first one
            // the query returns.
            AppLevel dr = repository.Query().Where(o => o.ApplyId == dto.ApplyId).FirstOrDefault();
            if (dr!=null)//判断是否存在
            {
            return false;
            }
           // The admin is given as a username, and only the matching sort's Id is stored on the
           // record, as SortId.
           GpsUserSort sortData = repositoryFactory.CreateGpsUserSort().Query().Where(o => o.username == dto.Admin).FirstOrDefault();
            if (sortData == null) return false;
            var entity = new AppLevel();
            entity.ApplyId = dto.ApplyId;
            entity.Describe = dto.Describe;
            entity.SortId = sortData.Id;
            repository.Insert(entity);
            // Commit returns how many rows were written, so true means the insert reached the
            // store.
            return repositoryFactory.GetUnitOfWork().Commit() > 0;
        }

        /// <summary>
        /// Finds the record by Id and only changes Describe and SortId; ApplyId is never changed
        /// here. The admin lookup comes first, so an unknown admin returns false even when the
        /// record exists. If no record has dto.Id, nothing is queued and the result is whatever
        /// Commit reports.
        /// </summary>
        public bool Edit(AppLevelDto dto)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = repositoryFactory.CreateAppLevel();
            AppLevel dr = repository.Query().Where(o => o.Id == dto.Id).FirstOrDefault();
            GpsUserSort sortData = repositoryFactory.CreateGpsUserSort().Query().Where(o => o.username == dto.Admin).FirstOrDefault();
            if (sortData == null) return false;
            if (dr != null)
            {
                dr.Describe = dto.Describe;
                dr.SortId = sortData.Id;
                repository.Update(dr);
            }
            return repositoryFactory.GetUnitOfWork().Commit() > 0;
        }

        public List<AppLevelDto> GetList()
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = repositoryFactory.CreateAppLevel();
            // Newest records come first, sorted by AddTime descending.
            List<AppLevel> dtsources = repository.Query().OrderByDescending(o => o.AddTime).ToList();
            List<AppLevelDto> list = new List<AppLevelDto>();
            GpsUserSortBll sortBll = new GpsUserSortBll();
            foreach (AppLevel item in dtsources)
            {
                // Each row costs one GpsUserSortBll.Load to turn SortId back into a username.
                // Secretkey is copied only in this list, not by either Get overload.
                list.Add(new AppLevelDto
                {
                    Id = item.Id,
                    AddTime = item.AddTime.GetTime(),
                    Describe=item.Describe,
                    Admin=sortBll.Load(item.SortId).username,
                    ApplyId=item.ApplyId,
                    Secretkey=item.Secretkey
                });
            }
            return list;
        }
        /// <summary>
        /// When no record matches, this returns an empty DTO rather than null, so callers must test
        /// Id; Get(string) returns null in that case instead.
        /// </summary>
        public AppLevelDto Get(Guid id)
        {
            AppLevelDto data = new AppLevelDto();
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = repositoryFactory.CreateAppLevel();
            AppLevel dtsource = repository.Query().Where(o => o.Id == id).FirstOrDefault();
            if (dtsource != null)
            {
                data.Id = dtsource.Id;
                   GpsUserSortBll sortBll = new GpsUserSortBll();
                data.Admin = sortBll.Load(dtsource.SortId).username;
                data.Describe = dtsource.Describe.TrimNull();
                data.ApplyId = dtsource.ApplyId;
            }
            return data;
        }
        /// <summary>
        /// Unlike Get(Guid), this overload returns null when the ApplyId is unknown, and it also
        /// fills SortId.
        /// </summary>
        public AppLevelDto Get(string applyId)
        {
            AppLevelDto data = new AppLevelDto();
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<AppLevel,Guid> repository = repositoryFactory.CreateAppLevel();
            AppLevel dtsource = repository.Query().Where(o => o.ApplyId == applyId).FirstOrDefault();
            if (dtsource==null)
            {
                return null;
            }
            else
            {
                data.Id = dtsource.Id;
                GpsUserSortBll sortBll = new GpsUserSortBll();
                data.Admin = sortBll.Load(dtsource.SortId).username;
                data.Describe = dtsource.Describe.TrimNull();
                data.ApplyId = dtsource.ApplyId;
                data.SortId = dtsource.SortId;
                return data;
            }
            
        }
        /// <summary>
        /// 设置应用的appid
        /// </summary>
        /// <param name="applyId"></param>
        /// <param name="sortid"></param>
        /// <returns></returns>
        public bool SetApplyID(string applyId, Guid sortid)
        {
            // Binds an ApplyId to a user sort by writing it to GpsUserSort.AppId. The ApplyId must
            // already belong to an AppLevel record, or false is returned before the sort is
            // touched.
            bool result = false;
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var apprepository = repositoryFactory.CreateAppLevel();
            AppLevel selectapp = apprepository.Query().Where(o => o.ApplyId == applyId).FirstOrDefault();
            if (selectapp == null)
                return result;
            var repository = repositoryFactory.CreateGpsUserSort();
            GpsUserSort data = repository.Load(sortid);
            data.AppId = applyId;
            repository.Update(data);
            return repositoryFactory.GetUnitOfWork().Commit() > 0;
        }
        /// <summary>
        /// Clears the AppId of the given sort without checking which AppLevel it pointed to.
        /// </summary>
        public bool ClearApplyID(Guid sortid)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = repositoryFactory.CreateGpsUserSort();
            GpsUserSort data = repository.Load(sortid);
            data.AppId = "";
            repository.Update(data);
            return repositoryFactory.GetUnitOfWork().Commit() > 0;
        }

        /// <summary>
        /// 设置换肤
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="icon"></param>
        /// <returns></returns>
        public bool SetSkin(string macid, string icon)
        {
            // Finds the GpsUser by macid and stores icon in objico. If no user matches, nothing is
            // queued before Commit.
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var allRepository = repositoryFactory.CreateGpsUser();
            GpsUser userdata = allRepository.Query().Where(o => o.macid == macid).FirstOrDefault();
            if (userdata != null)
            {
                userdata.objico = icon;
                allRepository.Update(userdata);
            }
            return repositoryFactory.GetUnitOfWork().Commit() > 0;
          
        }
        /// <summary>
        /// 扩展表添加
        /// </summary>
        /// <param name="id"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public bool ExtendAdd(Guid id, string key, string value)
        {
            // SetExtDataInfo stores the key/value pair in the record's ExtData, which ExtendGet
            // reads back and ExtendDelete removes from.
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                 IRepository<AppLevel, Guid> repository = repositoryFactory.CreateAppLevel();
                AppLevel model = repository.Query().Where(o => o.Id == id).FirstOrDefault();
                if (model != null)
                {
                    model.SetExtDataInfo(key, value);
                }
                repository.Update(model);
            return repositoryFactory.GetUnitOfWork().Commit() > 0;
        }        
        /// <summary>
        /// 扩展表获取Id实体
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public IEnumerable<DeviceTypeExtendDto> ExtendGet(Guid id)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                IRepository<AppLevel, Guid> repository = repositoryFactory.CreateAppLevel();
                AppLevel model = repository.Query().Where(o => o.Id == id).FirstOrDefault();
                // The list is returned even when there is no record or no ExtData, so callers get
                // an empty list, never null.
                List<DeviceTypeExtendDto> list = new List<DeviceTypeExtendDto>();
                if (model != null && model.ExtData != null)
                {
                    foreach (var item in model.ExtData)
                    {
                        list.Add(new DeviceTypeExtendDto
                        {
                            Key = item.Key,
                            Value = item.Value,
                        });
                    }
                }
                return list;
            }
        /// <summary>
        /// 扩展表删除
        /// </summary>
        /// <param name="id"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool ExtendDelete(Guid id, string key)
        {
            // DeleteExtDataInfo removes the entry under key from the record's ExtData, the same
            // store ExtendAdd writes to.
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                 IRepository<AppLevel, Guid> repository = repositoryFactory.CreateAppLevel();
                AppLevel model = repository.Query().Where(o => o.Id == id).FirstOrDefault();
                if (model != null)
                {
                    model.DeleteExtDataInfo(key);
                }
                repository.Update(model);
            return repositoryFactory.GetUnitOfWork().Commit() > 0;
                }
    }
    }
