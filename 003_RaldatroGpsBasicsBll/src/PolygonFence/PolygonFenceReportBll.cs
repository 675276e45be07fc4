/*
 * Builds geofence alarm report rows. GetList filters alarm records from the
 * CreateGpsEnclosureRecords repository by customer, time window, fence type and optional name,
 * event and user, then adds each record owner's full name and its sort's deptname, caching sorts
 * by SortID. GetEnclosure lists a customer's fences as id/name string pairs. GetListByEnclosureId
 * reads the CreateGpsEnclosureRecord repository instead, filters by fence id and state, orders
 * newest first, drops records whose macid has no GpsUser and shifts times by an hour offset. No
 * state is kept between calls; each method resolves the repository factory through ServiceLocator
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.GpsModel.Enclosure;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.report;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Repositories;
using Raldatro.GpsBasicsBll.UserInfo;

namespace Raldatro.GpsBasicsBll.PolygonFence
{
    /// <summary>
    /// 电子围栏报警报表
    /// </summary>
   public class PolygonFenceReportBll
    {
        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="custid">客户账户</param>
        /// <param name="fenceType">围栏类型：0.区域外 1.区域内</param>
        /// <param name="fenceName">围栏名</param>
        /// <param name="fenceStatus">围栏状态：-1.不限 1驶出 8驶入</param>
        /// <param name="beginTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <returns></returns>
        public List<PolygonFenceReportDto> GetList(Guid custid,int fenceType, string fenceName, int fenceStatus,
            DateTime beginTime, DateTime endTime,Guid userId)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = repositoryFactory.CreateGpsEnclosureRecords();
            List<PolygonFenceReportDto> list = new List<PolygonFenceReportDto>();
            // Both time bounds are exclusive, so a record stamped exactly at beginTime or endTime
            // is left out; fenceType is cast to EnclosureTypes and compared by value.
            var query = repository.Query().Where(row =>row.UserIdList.Contains(custid) && row.Addtime > beginTime && row.Addtime < endTime
                                                 && row.Enclosure == (EnclosureTypes)fenceType);//取围栏报警数据
            // A null or empty name adds no filter; otherwise the name must match exactly, not as a
            // substring.
            if (!string.IsNullOrEmpty(fenceName))
            {//根据名称查询
                query = query.Where(row =>row.EnclosureName == fenceName);
            }
            // -1 means any event; any other value is cast to EventType, e.g. 1 for drive-out or 8
            // for drive-in per the parameter doc.
            if (fenceStatus != -1)
            {//根据状态查询
                query = query.Where(row =>row.Event==(EventType)fenceStatus);
            }
            // Guid.Empty skips this filter; otherwise UserIdList must contain both custid and
            // userId.
            if (userId != Guid.Empty)
            {//根据userId查询
                query = query.Where(row =>row.UserIdList.Contains(userId));
            }

            // The filters above only compose the query; ToList runs it once and everything below
            // works on this in-memory list.
            var reportDatas = query.ToList();
            // Sorts cached by SortID so records sharing a sort load it once; a sort that fails to
            // load is not cached and is tried again for the next record with that SortID.
            Dictionary<Guid, GpsUserSort> dictSort = new Dictionary<Guid, GpsUserSort>();
            // Macids may repeat; all are sent in one batch, and the returned dictionary is looked
            // up by macid below.
            var ids = reportDatas.Select(row => row.Macid).ToArray();
            var userDict = new GpsUserBll().LoadDictByMacids(ids);

            // Gives each row a 1-based Id in the order the query returned, e.g. the third record
            // gets Id 3; every record yields a row.
            var count = 0;
            foreach (var data in reportDatas)
            {
                // Defaults for a record with no matching GpsUser: Customer stays empty and
                // FullName falls back to the macid.
                string deptName = "";
                string fullName = data.Macid;//用设备号替代客户名称
                GpsUser user = null;
                if (userDict.TryGetValue(data.Macid, out user))
                {
                    fullName = user.fullName;
                    GpsUserSort sort = null;
                    // Cache miss: load the sort once; on a hit the cached deptname is used
                    // directly.
                    if (!dictSort.TryGetValue(user.SortID, out sort))
                    {
                        sort = new UserSort.GpsUserSortBll().Load(user.SortID);
                        if (sort != null)
                        {
                            dictSort[user.SortID] = sort;
                            deptName = sort.deptname;
                        }
                    }
                    else
                    {
                        deptName = sort.deptname;
                    }
                }
                count++;
                PolygonFenceReportDto reportData = new PolygonFenceReportDto();
                reportData.Id = count;
                reportData.Customer = deptName;
                reportData.Macid = data.Macid;
                reportData.FullName = fullName;
                reportData.Lat = data.Lat;
                reportData.Lon = data.Lon;
                reportData.Speed = data.Speed;
                reportData.Dir = data.Dir;
                reportData.EnclosureName = data.EnclosureName;
                reportData.Enclosure = (int)data.Enclosure;
                reportData.Event = (int)data.Event;
                reportData.Addtime = data.Addtime.GetTime();
                list.Add(reportData);
            }
            return list;
        }

        /// <summary>
        /// 获取当前账户下的围栏集合
        /// </summary>
        /// <param name="custid">客户账户</param>
        /// <returns></returns>
        public List<object> GetEnclosure(Guid custid)
        {
            // Each fence whose UserId equals custid becomes a two-element string array of Id and
            // FenceName, stored as object.
            List<object> list = new List<object>();
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = repositoryFactory.CreateGpsEnclosure();
            var datas = repository.Query().Where(row => row.UserId == custid).ToList();
            foreach (var data in datas)
            {
                list.Add(new string[]{ data.Id.ToString(),data.FenceName});
            }
            return list;
        }

        /// <summary>
        /// 根据围栏ID查询报警数据
        /// </summary>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <param name="fenceStatus"></param>
        /// <param name="enclosureId"></param>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        public List<PolygonFenceReportDto1> GetListByEnclosureId(DateTime beginTime, DateTime endTime, int fenceStatus, Guid enclosureId, double timeZone)
        {
            Framework.Log.Logger.InfoFormat("enclosureId={0},beginTime={1},endTime={2}", enclosureId,beginTime,endTime);
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = repositoryFactory.CreateGpsEnclosureRecord();
            // Exclusive time bounds, as in GetList, but state is filtered through EnclosureType
            // rather than EventType.
            var query = repository.Query().Where(row => row.Addtime > beginTime && row.Addtime < endTime);
            var repositoryGpsUser = repositoryFactory.CreateGpsUser();
            // Per-call cache of GpsUser by macid, so each found macid hits the user repository
            // once; a macid with no user is not cached and is queried again for each of its
            // records.
            Dictionary<string, GpsUser> userDict = new Dictionary<string, GpsUser>();
            if (enclosureId != Guid.Empty)
            {
                // EnclosureId is stored as text, so the Guid is compared through ToString;
                // Guid.Empty means every fence.
                query = query.Where(row => row.EnclosureId == enclosureId.ToString());
            }
            if (fenceStatus != -1)
            {
                query = query.Where(row => row.State == (EnclosureType)fenceStatus);
            }

            // Newest first, so NumberId 1 is the latest kept record.
            var datas = query.OrderByDescending(row => row.Addtime).ToList();
            List<PolygonFenceReportDto1> list = new List<PolygonFenceReportDto1>();
            int count = 0;
            foreach (var data in datas)
            {
                GpsUser user;
                if (!userDict.ContainsKey(data.Macid))
                {
                    user = repositoryGpsUser.Query().FirstOrDefault(row => row.macid == data.Macid);
                    if (user == null)
                    {
                        // Records with no GpsUser are skipped before count grows, so NumberId
                        // stays contiguous, e.g. records A, B (no user), C become 1, 2.
                        continue;
                    }
                    userDict.Add(user.macid,user);
                }
                user = userDict[data.Macid];
                count++;
                // All values become strings; addtime is shifted by timeZone hours first, e.g.
                // 02:00 with timeZone 8 gives 10:00. state keeps the enum value, enclosureState
                // holds its ToString text.
                PolygonFenceReportDto1 reportData = new PolygonFenceReportDto1 { NumberId = count, id = data.Id.ToString(), macid = data.Macid, fullName = user.fullName, lat = data.Lat.ToString(), addtime = data.Addtime.AddHours(timeZone).ToString(), lon = data.Lon.ToString(), speed = data.Speed.ToString(), state = data.State, enclosureState = data.State.ToString(), enclosureName = data.EnclosureName,enclosureId=data.EnclosureId.ToString(),dir=data.Dir.ToString() };
                list.Add(reportData);
            }
            return list;
        }

    }
}
