/*
 * Finds devices by a typed keyword and returns only those the logged-in account may see. Search
 * picks a matching strategy from the query text, tries exact matches before partial ones, and
 * hands each candidate list to GetUsers. GetUsers drops devices whose sort is missing or fails
 * IsOwnOrParentId for the login, and stops once more than limit results are collected. Sort
 * lookups are cached in a dictionary held by the instance, so repeated searches on one object
 * reuse earlier loads.
 */
using Raldatro.Framework.ToolKit;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class SearchEquipmentBll
    {
        /// <summary>
        /// 根据关键字获取设备
        /// </summary>
        /// <param name="query">关键字</param>
        /// <returns></returns>
        public List<SearchEquipmentDto> Search(Guid loginid, int limit, string query)
        {
            List<SearchEquipmentDto> returnDto = new List<SearchEquipmentDto>();
            // The query must contain Chinese (per HasChinese) or be longer than five characters,
            // and a Chinese query needs at least two characters; "abc12" returns an empty list,
            // while "abc123" goes on to the lookups.
            if (!(query.HasChinese() || query.Length > 5) || (query.HasChinese() && query.Length < 2))
                return returnDto;
            var repfactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserrep = repfactory.CreateGpsUser();
            var whereUserList1 = new List<GpsUser>();
            if (query.HasChinese())
            {
                // An exact-match list is returned at once only when GetUsers keeps at least one
                // entry; otherwise the list is cleared and the broader Contains search runs.
                whereUserList1 = gpsUserrep.Query().Where(row => row.fullName == query).ToList();//中文搜索优先全匹配
                if (whereUserList1.Count > 0)
                {
                    returnDto.AddRange(GetUsers(loginid, whereUserList1, limit));
                    if (returnDto.Count > 0) return returnDto;
                    else
                        whereUserList1.Clear();
                }
                if (whereUserList1.Count == 0)
                {
                    // At most limit + 5 rows are read here; GetUsers may then drop some of them in
                    // its visibility check.
                    whereUserList1 = gpsUserrep.Query().Where(c => c.fullName.Contains(query)).Take(limit + 5).ToList();
                }
            }
            else
            {
                if (whereUserList1.Count == 0)
                {
                    // Text without Chinese is tried first as an exact macid, then as an exact
                    // fullName, and last as a substring of either field.
                    whereUserList1 = gpsUserrep.Query().Where(row => row.macid == query).ToList();//英文搜索优先全匹配
                    returnDto.AddRange(GetUsers(loginid, whereUserList1, limit));
                    if (returnDto.Count > 0) return returnDto;
                    else
                        whereUserList1.Clear();
                }


                whereUserList1 = gpsUserrep.Query().Where(row => row.fullName == query).ToList();//英文搜索优先全匹配
                if (whereUserList1.Count > 0)
                {
                    returnDto.AddRange(GetUsers(loginid, whereUserList1, limit));
                    if (returnDto.Count > 0) return returnDto;
                    else
                        whereUserList1.Clear();
                }
                if (whereUserList1.Count == 0)
                {
                    whereUserList1 = gpsUserrep.Query().Where(c => c.macid.Contains(query) || c.fullName.Contains(query)).Take(limit + 5).ToList();
                }
            }
            return GetUsers(loginid, whereUserList1, limit);
        }
        
        /// <summary>
        /// Keyed by SortID; a null load result is stored too, so a missing sort is not queried
        /// again by this instance.
        /// </summary>
        private Dictionary<Guid, GpsUserSort> UserSortDicts = new Dictionary<Guid, GpsUserSort>();
        private List<SearchEquipmentDto> GetUsers(Guid loginid, List<GpsUser> userList, int limit)
        {
            var repfactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            List<SearchEquipmentDto> returnDto = new List<SearchEquipmentDto>();
            //返回与此登录用户有关的设备信息，找到设备后排除与此登录用户无关的信息
            foreach (var item in userList)
            {
                if (item == null)
                    continue;
                GpsUserSort itemParent = null;
                if (!UserSortDicts.TryGetValue(item.SortID, out itemParent))
                {
                    itemParent = repfactory.CreateGpsUserSort().Load(item.SortID);
                    UserSortDicts.Add(item.SortID, itemParent);
                }
                if (itemParent == null)
                    continue;
                if (!itemParent.IsOwnOrParentId(loginid))
                {
                    continue;
                }
                returnDto.Add(new SearchEquipmentDto
                {
                    label = string.Format("{0}[{1}]", item.fullName, item.macid),
                    value = item.fullName,
                    Macid = item.macid,
                    Id = item.Id
                });
                // Count is checked after adding, so with limit 10 the loop stops after the 11th
                // entry and up to limit + 1 entries are returned.
                if (returnDto.Count > limit)
                {
                    break;
                }
            }
            return returnDto;
        }
    }
}
