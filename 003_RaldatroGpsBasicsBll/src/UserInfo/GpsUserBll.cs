/*
 * Reads and changes GPS device records (GpsUser) and the records of the organisation tree they
 * belong to (GpsUserSort). Every public method gets a fresh repository factory from the service
 * locator. Lookups query GpsUser by macid, plate number, sort id or primary key, and return single
 * records, lists, or dictionaries keyed by macid. Writes mostly load an entity, change fields,
 * call Update and then Commit the unit of work. Move operations then publish a MoveDeviceEvent or
 * MoveGpsUserSortEvent on the EventBus. Move permissions compare an operator id with a sort's own
 * Id, its ParentID and its ParentPath list of ancestors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Framework.Infrastructure;
using Raldatro.Framework.ToolKit.Event;
using Raldatro.GpsBasicsBll.Events.Datas.Users;
using Raldatro.GpsBasicsBll.Events.Datas.UserSorts;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos;
using ErrEnumDto = Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    /// Holds no fields, so each call works only on repositories it obtains itself, and no state
    /// carries over between calls.
    /// </summary>
    public class GpsUserBll
    {
        /// <summary>
        /// 根据车牌号查找
        /// </summary>
        public Dictionary<string, GpsUser> LoadByPlatenumber(params string[] platenumbers)
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUser, Guid> repository = repositoryFactory.CreateGpsUser();
            // The plate numbers become a Contains filter over the query, so a row is returned when
            // its plate equals any given value; an empty array yields no rows.
            List<GpsUser> gpsUsers =
                repository.Query()
                    .Where(c => platenumbers.Contains(c.platenumber))
                    .ToList();
            
            // The result is keyed by macid, not by plate number. If two returned rows share a
            // macid, the one enumerated later replaces the earlier entry.
            Dictionary<string, GpsUser> dictionary = new Dictionary<string, GpsUser>();
            foreach (GpsUser gpsUser in gpsUsers)
            {
                dictionary[gpsUser.macid] = gpsUser;
            }
            return dictionary;
        }

        public Dictionary<string, GpsUser> LoadByUserSort(Guid id)
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUser, Guid> repository = repositoryFactory.CreateGpsUser();
            // Returns the devices whose SortID equals the given sort id. Only direct members of
            // that sort are matched, not devices in sorts beneath it.
            List<GpsUser> gpsUsers =
                repository.Query()
                    .Where(c => c.SortID == id)
                    .ToList();

            Dictionary<string, GpsUser> dictionary = new Dictionary<string, GpsUser>();
            foreach (GpsUser gpsUser in gpsUsers)
            {
                dictionary[gpsUser.macid] = gpsUser;
            }
            return dictionary;
        }

        public GpsUser LoadById(Guid id)
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUser, Guid> repository = repositoryFactory.CreateGpsUser();
            var obj = repository.Load(id);
            return obj;
        }

        public List<GpsUser> GetUserListBySortid(Guid id)
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUser, Guid> repository = repositoryFactory.CreateGpsUser();
            // An empty id returns null, while a query failure returns an empty list. A caller can
            // tell the two cases apart only by checking for null. The repositories above are
            // created even when this early return is taken.
            if (id == Guid.Empty) return null;
            try
            {
                return repository.Query().Where(row => row.SortID == id).ToList();
            }
            catch (Exception ex)
            {
                Framework.Log.Logger.Error(ex.Message, ex);
                return new List<GpsUser>();
            }
        }


        public GpsUser LoadByMacid(string macid)
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUser, Guid> repository = repositoryFactory.CreateGpsUser();
            // Returns the first device with this macid, or null when none matches.
            var obj = repository.Query().FirstOrDefault(c => c.macid == macid);
            return obj;
        }

        public List<GpsUser> LoadByIds(Guid[] ids)
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUser, Guid> repository = repositoryFactory.CreateGpsUser();
            // Loads by primary key through the repository's multi-id Load, rather than through a
            // query filter.
            List<GpsUser> list = repository.Load(ids).ToList();
            return list;
        }

        public List<GpsUser> LoadByMacids(string[] macids)
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUser, Guid> repository = repositoryFactory.CreateGpsUser();
            List<GpsUser> list = repository.Query().Where(c => macids.Contains(c.macid)).ToList();
            return list;
        }

        public int Count()
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            // Counts every GpsUser row, with no filter on sort or state.
            return repositoryFactory.CreateGpsUser().Query().Count();
        }

        /// <summary>
        /// 根据macid，返回一个macid对应GpsUser对象的字典对象
        /// </summary>
        /// <param name="macids"></param>
        /// <returns></returns>
        public Dictionary<string, GpsUser> LoadDictByMacids(string[] macids)
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUser, Guid> repository = repositoryFactory.CreateGpsUser();
            List<GpsUser> list =
            repository.Query().Where(c => macids.Contains(c.macid)).ToList();
            Dictionary<string, GpsUser> dictionary = new Dictionary<string, GpsUser>();
            foreach (GpsUser gpsUser in list)
            {
                // Null entries are skipped, so they never reach the dictionary. A later row with
                // the same macid overwrites an earlier one, for example two rows for "A1" leave
                // only the second.
                if (gpsUser == null)
                    continue;
                dictionary[gpsUser.macid] = gpsUser;
            }
            return dictionary;

        }
        /// <summary>
        /// 移动设备 
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="macid"></param>
        /// <returns></returns>
        public GpsUser MoveGpsUserInfo(Guid accountId, string macid)
        {
            // Only an empty target id is rejected here. The macid is not checked before the device
            // is dereferenced below.
            if (accountId == Guid.Empty) throw new ArgumentNullException(" sourceId or targetId 不能小于零！");
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUserSort, Guid> useSortRepository = repositoryFactory.CreateGpsUserSort();
            IRepository<GpsUser, Guid> userRepository = repositoryFactory.CreateGpsUser();
            GpsUser gpsUser = userRepository.Query().FirstOrDefault(c => c.macid == macid);
            // Moving a device into the sort it already belongs to throws, instead of returning an
            // error code as MoveEquipment does.
            if (gpsUser.SortID == accountId)
                throw new ArgumentOutOfRangeException("Account Exist Equipment!");
            GpsUserSort gpsUserSort = useSortRepository.Load(accountId);
            // The previous sort is kept twice: in oldId for the event, and in oldParentID on the
            // record. In contrast, MoveEquipment and BatchMoveEquipment set oldParentID to
            // Guid.Empty, and ClearOldParentID sets it to null.
            Guid oldId = gpsUser.SortID;
            gpsUser.oldParentID = gpsUser.SortID;
            gpsUser.SortID = gpsUserSort.Id;
            userRepository.Update(gpsUser);

            // The commit count is not used. The event is raised after the commit, so if Commit
            // throws, no MoveDeviceEvent is published.
            int result = repositoryFactory.GetUnitOfWork().Commit();

            EventNotice(gpsUserSort.Id, new MoveDeviceItem()
            {
                MacId = gpsUser.macid,
                SourceId = oldId,
                BlockTime = gpsUser.blockdate,
                OutTime = gpsUser.out_time
            });

            return gpsUser;
        }

        /// <summary>
        /// Wraps one moved device in a MoveDeviceEvent by adding it to the event's Datas under its
        /// macid. MoveToId carries the destination sort.
        /// </summary>
        private void EventNotice(Guid movedId, MoveDeviceItem moveItem)
        {
            MoveDeviceEvent evnent = new MoveDeviceEvent() { MoveToId = movedId };
            evnent.Datas[moveItem.MacId] = moveItem;
            EventBus.Instance.Publish(evnent);
        }


        /// <summary>
        /// 除老的父级ID
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public int ClearOldParentID(string macid)
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUser, Guid> repository = repositoryFactory.CreateGpsUser();
            // Finds the device by macid, sets oldParentID to null and commits. The return value is
            // the count that Commit reports. A macid with no match makes the dereference below
            // throw, and nothing catches it here.
            GpsUser gpsUser = repository.Query().FirstOrDefault(c => c.macid == macid);
            gpsUser.oldParentID = null;
            repository.Update(gpsUser);
            return repositoryFactory.GetUnitOfWork().Commit();

        }

        /// <summary>
        /// 移动设备  根据 macId 来移动一辆车
        /// </summary>
        /// <param name="macid">设备号</param>
        /// <param name="operateId">操作元Id</param>
        /// <param name="movedId">移动到机构Id,要将某个设备移动到这个Id</param>
        /// <returns></returns>
        public ErrEnumDto.ErrMessgeDto MoveEquipment(string macid, Guid operateId, Guid movedId)
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUser, Guid> repository = repositoryFactory.CreateGpsUser();
            IRepository<GpsUserSort, Guid> useSortRepository = repositoryFactory.CreateGpsUserSort();
            // The checks run in a fixed order, and the first failure returns its error code
            // without any write. The order is: unknown device, unknown current sort, unknown
            // target sort, same sort, then operator rights on the current sort, then operator
            // rights on the target sort.
            GpsUser gpsUser = repository.Query().FirstOrDefault(row => row.macid == macid);
            if (gpsUser == null) return ErrEnumDto.ErrMessgeDto.设备号找不到;

            //找到设备对应的机构
            GpsUserSort oldUserSort = useSortRepository.Load(gpsUser.SortID);
            if (oldUserSort == null) return ErrEnumDto.ErrMessgeDto.机构号找不到;

            GpsUserSort targetUserSort = useSortRepository.Load(movedId);
            if (targetUserSort == null) return ErrEnumDto.ErrMessgeDto.机构号找不到;

            // Moving into the device's own current sort is refused. For example, a device in sort
            // S with movedId S returns 设备不能移动到同级机构机构.
            if (oldUserSort.Id == targetUserSort.Id) return ErrEnumDto.ErrMessgeDto.设备不能移动到同级机构机构;
            //操作员必须是设备机构本身或其上级
            if (!oldUserSort.IsOwnOrParentId(operateId)) return ErrEnumDto.ErrMessgeDto.该操作者不属于设备机构;
            // The operator must pass IsOwnOrParentId on both the source sort and the target sort,
            // so rights over only one side are not enough.
            if (!targetUserSort.IsOwnOrParentId(operateId)) return ErrEnumDto.ErrMessgeDto.该操作者不属于设备机构;

            // Resets oldParentID to Guid.Empty instead of storing the previous sort. The source
            // sort reaches subscribers only through the event's SourceId.
            gpsUser.oldParentID = Guid.Empty;
            gpsUser.SortID = movedId;
            repository.Update(gpsUser);
            int resultNum = repositoryFactory.GetUnitOfWork().Commit();
            EventNotice(movedId, new MoveDeviceItem()
            {
                MacId = macid,
                SourceId = oldUserSort.Id,
                BlockTime = gpsUser.blockdate,
                OutTime = gpsUser.out_time
            });
            // The event has already been published at this point, whatever the commit count. A
            // zero count still yields 保存出错 after subscribers have been told of the move.
            return resultNum > 0 ? ErrEnumDto.ErrMessgeDto.成功 : ErrEnumDto.ErrMessgeDto.保存出错;
        }


        /// <summary>
        /// 批量移动设备
        /// </summary>
        /// <param name="macids"></param>
        /// <param name="operateId"></param>
        /// <param name="targetId"></param>
        /// <param name="moveEquipmentDtos">移动设备扩展信息</param>
        public MoveUserDto BatchMoveEquipment(string[] macids, Guid operateId, Guid targetId, BatchMoveEquipmentDto moveEquipmentDtos = null)
        {

            #region 初始化

            // Groups the found devices by their current SortID. Only its keys are read later, to
            // load every source sort in one query.
            Dictionary<Guid, List<GpsUser>> dict;

            // Collects two lists: macids moved into result, and macids rejected into interance.
            // num and success are filled in at the end.
            MoveUserDto dto = new MoveUserDto();

            //将所有的macid 去重，批量操作里面可能有重复的macid
            HashSet<string> macidSet = new HashSet<string>();
            // Removes duplicate macids so each device is handled once. For example, ["a","a","b"]
            // becomes {a, b}.
            foreach (string macid in macids)
            {
                if (macidSet.Contains(macid))
                {
                    continue;
                }
                else
                {
                    macidSet.Add(macid);
                }
            }

            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUser, Guid> repository = repositoryFactory.CreateGpsUser();
            IRepository<GpsUserSort, Guid> usersortRepository = repositoryFactory.CreateGpsUserSort();

            var targetuser = usersortRepository.Load(targetId);
            // An unknown target sort fails the whole batch at once, with num 0 and no device
            // changed.
            if (targetuser == null)
            {
                dto.num = 0;
                dto.success = false;
                return dto;
            }
            // The operator qualifies for the target when it is the target's direct parent, any
            // ancestor in ParentPath, or the target itself. Otherwise the whole batch is refused.
            if (targetuser.ParentID != operateId && !targetuser.ParentPath.Contains(operateId) && targetuser.Id != operateId)
            {
                dto.num = 0;
                dto.success = false;
                return dto;
            }
            #endregion

            #region 过滤不符合条件的

            //查出所有的设备
            dict = new Dictionary<Guid, List<GpsUser>>();
            // Macids with no matching device are dropped silently: they appear in neither result
            // nor interance.
            var gpsUsers = repository.Query().Where(o => macidSet.Contains(o.macid)).ToList();
            foreach (GpsUser gpsUser in gpsUsers)
            {
                List<GpsUser> gpsUserlist;
                if (!dict.TryGetValue(gpsUser.SortID, out gpsUserlist))
                {
                    gpsUserlist = new List<GpsUser>();
                    dict[gpsUser.SortID] = gpsUserlist;
                }
                gpsUserlist.Add(gpsUser);
            }

            //查询出来可能存在的用户
            var userSorts = usersortRepository.Query().Where(o => dict.Keys.Contains(o.Id)).ToList();
            Dictionary<Guid, GpsUserSort> userSortDict = new Dictionary<Guid, GpsUserSort>();
            foreach (var userSort in userSorts)
                userSortDict[userSort.Id] = userSort;

            Dictionary<string, MoveDeviceItem> moveItems = new Dictionary<string, MoveDeviceItem>();


            //判断哪些不存在
            foreach (GpsUser item in gpsUsers)
            {
                // Each device passes three checks in turn: its sort exists, the operator has
                // rights over that sort, and that sort is not the target. A failure puts the macid
                // in interance and leaves that device unchanged.
                if (item == null) continue;
                GpsUserSort sort;
                //不存在判断
                if (!userSortDict.TryGetValue(item.SortID, out sort))
                {
                    dto.interance.Add(new Sim_id { sim_id = item.macid });
                    continue;
                }

                //操作人权限不足
                if (sort.ParentID != operateId && !sort.ParentPath.Contains(operateId) && sort.Id != operateId)
                {
                    dto.interance.Add(new Sim_id { sim_id = item.macid });
                    continue;
                }
                //同级不允许
                if (sort.Id == targetId)
                {
                    dto.interance.Add(new Sim_id { sim_id = item.macid });
                    continue;
                }

                // Each accepted device is reparented, may take a new out_time from the extension
                // data, and is queued for update. Its move item records the source sort and the
                // final blockdate and out_time.
                item.oldParentID = Guid.Empty;
                item.SortID = targetId;
                UpdateExtend(item, moveEquipmentDtos);
                repository.Update(item);
                dto.result.Add(new Sim_id { sim_id = item.macid });

                moveItems[item.macid] = new MoveDeviceItem()
                {
                    MacId = item.macid,
                    SourceId = sort.Id,
                    BlockTime = item.blockdate,
                    OutTime = item.out_time
                };
            }


            #endregion

            #region 返回

            // One commit covers every accepted device, and its count is ignored. The event is
            // published even when no device was moved, in which case Datas is empty.
            repositoryFactory.GetUnitOfWork().Commit();
            EventNotice(targetId, moveItems);

            // Success depends only on how many devices passed the checks. For example, with {a, b}
            // where a already sits in the target, interance holds a, result holds b, num is 1 and
            // success is true.
            if (dto.result.Count > 0)
            {
                dto.num = dto.result.Count;
                dto.success = true;
                return dto;
            }
            else
            {
                dto.num = 0;
                dto.success = false;
                return dto;
            }

            #endregion
        }


        /// <summary>
        /// 更新设备扩展信息
        /// </summary>
        /// <param name="user"></param>
        /// <param name="moveEquipmentDtos"></param>
        private void UpdateExtend(GpsUser user, BatchMoveEquipmentDto moveEquipmentDtos)
        {
            // A null extension leaves out_time unchanged. Otherwise only out_time is copied from
            // the DTO.
            if (moveEquipmentDtos == null) return;

            user.out_time = moveEquipmentDtos.out_time;
        }

        /// <summary>
        /// Publishes one MoveDeviceEvent with every moved device keyed by macid. The caller's
        /// dictionary becomes the event's Datas directly.
        /// </summary>
        private void EventNotice(Guid movedId, Dictionary<string, MoveDeviceItem> moveItems)
        {
            MoveDeviceEvent evnent = new MoveDeviceEvent() { MoveToId = movedId, Datas = moveItems };
            EventBus.Instance.Publish(evnent);
        }

        /// <summary>
        /// 移动机构
        /// </summary>
        /// <param name="executeId">执行端ID</param>
        /// <param name="moveId">被移动的机构Id</param>
        /// <param name="targetId">将要移动到的机构Id</param>
        /// <returns></returns>
        public int MoveUserSort(Guid executeId, Guid moveId, Guid targetId)
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUserSort, Guid> repository = repositoryFactory.CreateGpsUserSort();
            GpsUserSort gpsUserSort = repository.Load(moveId);
            GpsUserSort targetUserSort = repository.Load(targetId);
            // Returns -2 when the executor fails IsOwnOrParentId on the sort being moved.
            if (!gpsUserSort.IsOwnOrParentId(executeId))
                return -2;
            // Returns -1 when IsOwnOrParentId(moveId) holds for the target. This check stops a
            // sort from being moved under itself or one of its own descendants.
            if (targetUserSort.IsOwnOrParentId(moveId))
                return -1;
            Guid oldParentId = gpsUserSort.ParentID;
            gpsUserSort.ParentID = targetId;
            // Rebuilds the ancestor path as the target's path followed by the target itself. For
            // example, a target with path [A, B] and deepth 2 gives the moved sort path [A, B, T]
            // and deepth 3. Only the moved sort's own record is updated here.
            gpsUserSort.ParentPath = new List<Guid>();
            gpsUserSort.ParentPath.AddRange(targetUserSort.ParentPath);
            gpsUserSort.ParentPath.Add(targetId);
            gpsUserSort.deepth = targetUserSort.deepth + 1;
            repository.Update(gpsUserSort);
            int result = repositoryFactory.GetUnitOfWork().Commit();

            // The event carries the old parent, the new parent and the moved sort. It is published
            // after the commit, whatever count the commit returns.
            EventNotice(oldParentId, targetId, moveId);

            // A positive commit count maps to 1 and zero maps to 0. Together with -1 and -2 above,
            // the caller gets four distinct outcomes.
            return result > 0 ? 1 : 0;
        }

        /// <summary>
        /// Publishes a MoveGpsUserSortEvent with the sort's old parent as SourceId and its new
        /// parent as TargetId.
        /// </summary>
        private void EventNotice(Guid sourceId, Guid targetId, Guid moweId)
        {
            MoveGpsUserSortEvent evnent = new MoveGpsUserSortEvent() { SourceId = sourceId, TargetId = targetId, MoweId = moweId };
            EventBus.Instance.Publish(evnent);
        }

        public bool IstGpsUserWherePlatenumber(string macid, string platenumber)
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUser, Guid> repository = repositoryFactory.CreateGpsUser();
            // An empty plate number returns false before the database is queried.
            if (platenumber == "") return false;
            try
            {
                int num = repository.Query().Where(row => row.macid == macid && row.platenumber == platenumber).Count();
                // Returns true when no row has both this macid and this plate, and false when one
                // does. Any query failure is logged and also returns false.
                return num > 0 ? false : true;
            }
            catch (Exception ex)
            {
                Framework.Log.Logger.Error(ex.Message, ex);
                return false;
            }
        }

        public bool UpdateGpsUserWhereMacidSetSim(string macid, string sim)
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUser, Guid> repository = repositoryFactory.CreateGpsUser();
            try
            {
                // A macid with no device makes the assignment below throw. That exception is
                // caught, logged and reported as false, and nothing is committed.
                GpsUser gpsUser = repository.Query().FirstOrDefault(row => row.macid == macid);
                gpsUser.sim = sim;
                repository.Update(gpsUser);
                return repositoryFactory.GetUnitOfWork().Commit() > 0 ? true : false;
            }
            catch (Exception ex)
            {
                Framework.Log.Logger.Error(ex.Message, ex);
                return false;
            }
        }

        public bool UpdateGpsUserWhereMacidSetTel(string macid, string tel)
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUser, Guid> repository = repositoryFactory.CreateGpsUser();
            try
            {
                GpsUser gpsUser = repository.Query().FirstOrDefault(row => row.macid == macid);
                gpsUser.linktel = tel;
                repository.Update(gpsUser);
                return repositoryFactory.GetUnitOfWork().Commit() > 0 ? true : false;
            }
            catch (Exception ex)
            {
                Framework.Log.Logger.Error(ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        /// Admin phone numbers live on GpsUserServerConfig, which is keyed by the macid string, not
        /// on GpsUser.
        /// </summary>
        public bool UpdateGpsUserWhereMacidSetAdminTel1(string macid, string adminTel)
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepositoryLoad<GpsUserServerConfig, string> repository = repositoryFactory.CreateGpsUserServerConfig();
            try
            {
                GpsUserServerConfig gpsUserServerConfig = repository.Load(macid);
                gpsUserServerConfig.Admin.AdminTel1 = adminTel;
                ((IRepositoryUpdate<GpsUserServerConfig>)repository).Update(gpsUserServerConfig);
                return repositoryFactory.GetUnitOfWork().Commit() > 0 ? true : false;
            }
            catch (Exception ex)
            {
                Framework.Log.Logger.Error(ex.Message, ex);
                return false;
            }
        }

        public bool UpdateGpsUserWhereMacidSetAdminTel2(string macid, string adminTel)
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepositoryLoad<GpsUserServerConfig, string> repository = repositoryFactory.CreateGpsUserServerConfig();
            try
            {
                GpsUserServerConfig gpsUserServerConfig = repository.Load(macid);
                // This mirrors the AdminTel1 method but writes AdminTel2, with the same cast and
                // the same catch-all returning false.
                gpsUserServerConfig.Admin.AdminTel2 = adminTel;
                ((IRepositoryUpdate<GpsUserServerConfig>)repository).Update(gpsUserServerConfig);
                return repositoryFactory.GetUnitOfWork().Commit() > 0 ? true : false;
            }
            catch (Exception ex)
            {
                Framework.Log.Logger.Error(ex.Message, ex);
                return false;
            }
        }
        public bool UpdateGpsUserWhereMacidSetPlatenumber(string macid, string platenumber)
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUser, Guid> repository = repositoryFactory.CreateGpsUser();
            try
            {
                GpsUser gpsUser = repository.Query().FirstOrDefault(row => row.macid == macid);
                List<GpsUser> gpsUsers = repository.Query().Where(row => row.platenumber == platenumber).ToList();
                // The plate is written only when no device holds it yet, or when the only holder
                // is this same device. For example, a plate held by device X blocks a change to
                // device Y.
                if (gpsUsers.Count == 0 || (gpsUsers.Count == 1 && gpsUsers[0].macid == macid))
                {
                    gpsUser.platenumber = platenumber;
                    repository.Update(gpsUser);
                }

                // Commit runs even when the plate was not assigned, so the return value is
                // whatever that commit reports.
                return repositoryFactory.GetUnitOfWork().Commit() > 0 ? true : false;
            }
            catch (Exception ex)
            {
                Framework.Log.Logger.Error(ex.Message, ex);
                return false;
            }
        }

        public bool CheckIsMyselfChildren(Guid willMoveId, Guid movedId)
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUserSort, Guid> repository = repositoryFactory.CreateGpsUserSort();
            GpsUserSort gpsUserSort = repository.Load(movedId);
            // Returns false when willMoveId is movedId's direct parent or appears in its
            // ParentPath, and true otherwise. Equal ids are not checked here.
            if (gpsUserSort.ParentID == willMoveId || gpsUserSort.ParentPath.Contains(willMoveId))
            {
                return false;
            }
            return true;
        }
    }
}
