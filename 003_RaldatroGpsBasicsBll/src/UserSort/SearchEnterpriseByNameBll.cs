using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Framework.Infrastructure;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.Framework.Log;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class SearchEnterpriseByNameBll
    {
        public List<List<SearchEnterpriseByNameDto>> SearchEnterpriseByName(Guid school_id, string searchWhere, Guid id)
        {
            return searchEnterpriseByName(id, searchWhere);
        }
        private List<List<SearchEnterpriseByNameDto>> searchEnterpriseByName(Guid school_id, string searchWhere)
        {
            //返回的总结果集
            List<List<SearchEnterpriseByNameDto>> UserName_list = new List<List<SearchEnterpriseByNameDto>>();
            if (searchWhere.Length < 2) return UserName_list;

            try
            {
                var IRepositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var IRepositoryGpsUserSort = IRepositoryFactory.CreateGpsUserSort();
                Guid pId = Guid.Empty;
                var result = IRepositoryGpsUserSort.Query().Where(row => row.ParentPath.Contains(school_id) && (row.username.Contains(searchWhere) || row.deptname.Contains(searchWhere))).Take(20).ToList();
                if (result.Count == 0) return UserName_list;
                HashSet<Guid> sorids = new HashSet<Guid>();
                foreach (var p in result)
                {
                    if (p == null)
                    {
                        continue;
                    }
                    if (!sorids.Contains(p.Id))
                    {
                        sorids.Add(p.Id);
                    }
                    foreach (Guid pr in p.ParentPath)
                    {
                        if (sorids.Contains(pr))
                        {
                            continue;
                        }
                        sorids.Add(pr);
                    }
                }
                var Sorts = IRepositoryGpsUserSort.Query().Where(row => sorids.Contains(row.Id)).ToList();
                Dictionary<Guid, GpsUserSort> SortsList = new Dictionary<Guid, GpsUserSort>();
                foreach (var t in Sorts)
                {
                    if (t == null)
                    {
                        continue;
                    }
                    SortsList[t.Id] = t;
                }
                foreach (var u in result)
                {
                    var p = u;
                    //将名称和GUID存入列表，并且将UID值为0的替换为供给商的ID
                    List<SearchEnterpriseByNameDto> data = new List<SearchEnterpriseByNameDto>();
                    //初始化对象
                    SearchEnterpriseByNameDto SearchNameDto = new SearchEnterpriseByNameDto();
                    pId = p.Id;
                    SearchNameDto.id = p.Id;
                    SearchNameDto.name = p.deptname;
                    SearchNameDto.contact = string.IsNullOrEmpty(p.contact) ? "" : p.contact;
                    SearchNameDto.phone = string.IsNullOrEmpty(p.tel) ? "" : p.tel;
                    SearchNameDto.login_name = p.username;
                    SearchNameDto.pid = pId;
                    data.Add(SearchNameDto);
                    if (school_id == pId || pId == Guid.Empty)
                    {//第一次匹配上级Id
                        UserName_list.Add(data);
                        break;
                    }
                    else
                    {
                        List<SearchEnterpriseByNameDto> GpsUserSortNameList = GetSortsBynae(school_id, pId, SortsList);
                        if (GpsUserSortNameList != null)
                            data.AddRange(GpsUserSortNameList);//如果有上级，追加数据
                    }
                    UserName_list.Add(data);//添加数据
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
            }
            return UserName_list;
        }
        /// <summary>
        /// 如果有上级，追加数据
        /// </summary>
        /// <returns></returns>
        private List<SearchEnterpriseByNameDto> GetSortsBynae(Guid school_id, Guid sortid, Dictionary<Guid, GpsUserSort> gpsusersortList)
        {
            Guid GuidsortId = sortid;
            GpsUserSort GpsUserSort;
            List<SearchEnterpriseByNameDto> GpsUserSortNameList = new List<SearchEnterpriseByNameDto>();
            try
            {
                int count = 0;
                while (true)
                {
                    if (count == 20)
                    {
                        break;
                    }
                    count = count + 1;
                    if (gpsusersortList.ContainsKey(GuidsortId))
                    {
                        GpsUserSort = gpsusersortList[GuidsortId];
                        //初始化。
                        if (sortid.Equals(GpsUserSort.Id))
                        {
                        }
                        else
                        {
                            SearchEnterpriseByNameDto dto = new SearchEnterpriseByNameDto();
                            dto.id = GpsUserSort.Id;
                            dto.name = GpsUserSort.deptname;
                            dto.contact = string.IsNullOrEmpty(GpsUserSort.contact) ? "" : GpsUserSort.contact;
                            dto.phone = string.IsNullOrEmpty(GpsUserSort.tel) ? "" : GpsUserSort.tel;
                            dto.login_name = GpsUserSort.username;
                            dto.pid = GpsUserSort.ParentID;
                            GpsUserSortNameList.Add(dto);
                        }
                        //如果Id相等，则跳出。
                        if (school_id.Equals(GpsUserSort.Id))
                        {
                            break;
                        }
                        GuidsortId = GpsUserSort.ParentID;
                        if (GuidsortId == Guid.Empty)
                        {
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                };
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
            }
            return GpsUserSortNameList;
        }
    }
}
