/*
 * Searches SIM cards by a fragment of their SimCard or ICCID and returns each match visible under
 * school_id, together with its chain of account and department nodes. SearchSimInfo first filters
 * SIMs by their sort's ParentPath. It then batch-loads every sort on the kept paths and keeps
 * those passing IsOwnOrParentId for school_id. GetSortsBynae walks that set upward from each SIM's
 * sort, and supplier names and activation dates are added per SIM. Exceptions are logged, and
 * whatever was built so far is returned.
 */
using Raldatro.Framework.Log;
using Raldatro.GpsModel.SIM;
using Raldatro.LocationService.Dtos.SIMDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class SearchSimInfoBll
    {
        /// <summary>
        /// 搜索sim卡的信息
        /// </summary>
        /// <param name="searchWhere">条件</param>
        /// 账户ID
        /// 与sim卡的关系  其中最后一个节点为部门 倒数第二个为sim卡对应账户
        public List<SearchSimInfoDto> SearchSimInfo(string searchWhere, Guid school_id,double timeZone)
        {
            List<SearchSimInfoDto> dtoList = new List<SearchSimInfoDto>();
            // Fragments shorter than five characters return an empty list without any query.
            if (searchWhere.Length<5)
                return dtoList;
            var repfactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repGpsUserSort = repfactory.CreateGpsUserSort();
            try{
                var repsim = repfactory.CreateSIM();
                var simInfoList = repsim.Query().Where(row => row.SimCard.Contains(searchWhere) || row.ICCID.Contains(searchWhere)).ToList();
                List<Guid> sortIDs = new List<Guid>();
                // Caches sort loads by SortId for this call; null results are cached too, so each
                // distinct SortId is loaded at most once.
                Dictionary<Guid,Raldatro.GpsModel.GpsUserSort> sortSiminfoDic = new Dictionary<Guid,GpsModel.GpsUserSort>();
                List<SIMInfo> wheresiminfoList = new List<SIMInfo>();
               
                foreach (var item in simInfoList)
                {
                    Raldatro.GpsModel.GpsUserSort sortinfo;
                    if (sortSiminfoDic.ContainsKey(item.SortId))
                    {
                        sortinfo = sortSiminfoDic[item.SortId];
                    }
                    else
                    {
                        sortinfo = repGpsUserSort.Load(item.SortId);
                        sortSiminfoDic[item.SortId] = sortinfo;
                    }
                    // A SIM is kept only when its sort is school_id itself or has school_id in its
                    // ParentPath.
                    if (sortinfo == null || (!sortinfo.ParentPath.Contains(school_id) && sortinfo.Id != school_id))
                    {
                        continue;
                    }
                    // Collecting the whole path plus the sort itself lets GetSortsBynae later
                    // climb from the SIM's sort toward school_id using the single batch load
                    // below, rather than a load per node.
                    sortIDs.AddRange(sortinfo.ParentPath);
                    sortIDs.Add(sortinfo.Id);
                    wheresiminfoList.Add(item);
                }
                // Distinct removes the ancestors shared by many SIMs before the batch load.
                sortIDs = sortIDs.Distinct().ToList();
                var gpsUserSortList = repGpsUserSort.Load(sortIDs.ToArray());
                var checkSortDic = new Dictionary<Guid, Raldatro.GpsModel.GpsUserSort>();
                foreach (var item in gpsUserSortList)
                {
                    if (item == null)
                        continue;
                    // Only sorts passing IsOwnOrParentId for school_id enter checkSortDic, and
                    // GetSortsBynae stops climbing at the first sort missing from it.
                    if (item.IsOwnOrParentId(school_id))
                    {
                        checkSortDic[item.Id] = item;
                    }
                }
                Guid checkSortId = Guid.Empty;
                var suppilerRep = repfactory.CreateSupplier();
                foreach (var item in wheresiminfoList)
                {
                    SearchSimInfoDto conditionSimcard = new SearchSimInfoDto();
                    checkSortId = item.SortId;
                    string supperName = "";
                    conditionSimcard.relation.AddRange(GetSortsBynae(school_id, checkSortId, checkSortDic));
                    // The supplier is loaded separately for each SIM; when none is found,
                    // SupplierName stays "".
                    var supplier = suppilerRep.Load(item.SupplierId);
                    if (supplier != null)
                    {
                        supperName = supplier.SuppplierName;
                    }
                    // Null or empty SimCard, ICCID and PackageType are all turned into "" in the
                    // detail.
                    conditionSimcard.detail = new SimInfoDto
                    {
                        id = item.Id,
                        SimCard = string.IsNullOrEmpty(item.SimCard) ? "" : item.SimCard,
                        ICCID = string.IsNullOrEmpty(item.ICCID) ? "" : item.ICCID,
                        PackageType = string.IsNullOrEmpty(item.PackageType) ? "" : item.PackageType,
                        SupplierName = supperName,
                        LastActivationDate = !string.IsNullOrEmpty(item.LastActivationDate.ToString()) ? item.LastActivationDate.AddHours(timeZone).ToString() : "",
                    };
                    dtoList.Add(conditionSimcard);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
            }
            return dtoList;
        }
        /// <summary>
        /// 根据条件获取信息
        /// </summary>
        /// <param name="school_id"></param>
        /// <param name="sortid"></param>
        /// <param name="gpsusersortList"></param>
        /// <returns></returns>
        private List<UserSortInfoDto> GetSortsBynae(Guid school_id,Guid sortid, Dictionary<Guid, Raldatro.GpsModel.GpsUserSort> gpsusersortList)
        {
            Guid checkSortId=sortid ;
            List<UserSortInfoDto> conditionList = new List<UserSortInfoDto>();
            try
            {
                // Walks from sortid up through ParentID for at most 20 steps, adding each node
                // found; with C under B under A = school_id, the result is [C, B, A], starting
                // node first and school_id last.
                for (int i = 0; i < 20; i++)
                {
                    // The walk ends early when a node is not in the dictionary, so the list can
                    // stop short of school_id; a sortid absent from the dictionary gives an empty
                    // list.
                    if (gpsusersortList.ContainsKey(checkSortId))
                    {
                        var node = gpsusersortList[checkSortId];
                        UserSortInfoDto sort = new UserSortInfoDto();
                        sort.id = node.Id;
                        sort.login_name = string.IsNullOrEmpty(node.username) ? "" : node.username;
                        sort.name = string.IsNullOrEmpty(node.deptname) ? "" : node.deptname;
                        sort.contact = string.IsNullOrEmpty(node.contact) ? "" : node.contact;
                        sort.phone = string.IsNullOrEmpty(node.tel) ? "" : node.tel;
                        sort.pid = node.ParentID;
                        conditionList.Add(sort);
                        // Reaching school_id ends the walk even when that node has a parent.
                        if (school_id.Equals(node.Id))
                        {
                            break;
                        }
                        else
                        {
                            checkSortId = node.ParentID;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
            }
            return conditionList;
        }
    }
}
