/*
 * Returns one page of a customer's device users for a product management list. Users whose SortID
 * equals dto.custid are optionally narrowed by a text match, then sorted by the chosen key and
 * direction, then paged. Each row on the page is joined with equipment data and server
 * configuration, both looked up by macid in two batch calls. The joined row is flattened into a
 * GetProductManagelistDto, with its dates shifted into the caller's time zone.
 */
using Raldatro.FastTransaction.Data;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class GetProductManageBll
    {
        public GetProductManageDto GetProductManage(Guid id, GetProductManageParameterDto dto, double timeZone, int sortKey, int sortValue)
        {
            int totalPage = 0;
            int total = 0;
            GetProductManageDto result = new GetProductManageDto();
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var userRepo = factory.CreateGpsUser();
            // Filters are chained onto this query, and GetResult below runs it for the requested
            // page and reports the total match count through its out parameter.
            var userQuery = userRepo.Page().Where(row => row.SortID == dto.custid);
            //模糊
            if (!string.IsNullOrEmpty(dto.info))
            {
                // A row matches when the text appears in either the device macid or the full name.
                userQuery = userQuery.Where(row => row.macid.Contains(dto.info) || row.fullName.Contains(dto.info));
            }
            GpsEquipmentBll gpsEquipmentBll = new GpsEquipmentBll();
            List<GpsUser> lists = new List<GpsUser>();
            //数据分页排序处理

            //0.默认以注册时间排序
            //1.姓名 2.设备号 3.SIM卡号

            if (sortKey == 0)
            {
                // Newest registrations come first, and sortValue is not consulted for this key.
                lists = userQuery.OrderByDescending(o => o.AddTime).Size(dto.ppage).GetResult(out total, dto.currentPage).ToList();
            }
            else
            {
                // For keys 1 to 3, sortValue 0 sorts ascending and any other value sorts
                // descending. A sortKey outside 0 to 3 matches no case, so lists stays empty,
                // total stays 0 and an empty result is returned.
                switch (sortKey)
                {
                    case 1:
                        if (sortValue == 0)
                        {
                            lists = userQuery.OrderBy(o => o.fullName).Size(dto.ppage).GetResult(out total, dto.currentPage).ToList();
                        }
                        else
                        {
                            lists = userQuery.OrderByDescending(o => o.fullName).Size(dto.ppage).GetResult(out total, dto.currentPage).ToList();
                        }
                        break;
                    case 2:
                        if (sortValue == 0)
                        {
                            lists = userQuery.OrderBy(o => o.macid).Size(dto.ppage).GetResult(out total, dto.currentPage).ToList();
                        }
                        else
                        {
                            lists = userQuery.OrderByDescending(o => o.macid).Size(dto.ppage).GetResult(out total, dto.currentPage).ToList();
                        }
                        break;
                    case 3:
                        if (sortValue == 0)
                        {
                            lists = userQuery.OrderBy(o => o.sim).Size(dto.ppage).GetResult(out total, dto.currentPage).ToList();
                        }
                        else
                        {
                            lists = userQuery.OrderByDescending(o => o.sim).Size(dto.ppage).GetResult(out total, dto.currentPage).ToList();
                        }
                        break;
                }
            }

            dto.total = total;
            // The page count rounds up. For example, a total of 45 with ppage 20 gives 2.25, which
            // becomes 3.
            totalPage = Convert.ToInt32(Math.Ceiling(dto.total / (dto.ppage * 1.0)));

            List<GetProductManagelistDto> jsonArray = new List<GetProductManagelistDto>();
            if (lists.Count > 0)
            {
                string[] macidAry = lists.Select(row => row.macid).ToArray();
                // Both lookups run once for the whole page and are keyed by macid, rather than
                // running once per row.
                var equipments = gpsEquipmentBll.LoadOrDefaultDict(macidAry);
                //处理SIM卡
                var servers = new GpsUserServerConfigBll().LoadOrDefaultDict(macidAry);

                foreach (var user in lists)
                {
                    // The indexer expects every macid on the page to have an entry in the
                    // equipment dictionary.
                    var equipment = equipments[user.macid];

                    // A null SIM on the user is normalized to an empty string. Only then is the
                    // server configuration's ICCID used as a fallback, and if no configuration
                    // entry exists, sim stays empty.
                    var sim = string.IsNullOrEmpty(user.sim) ? "" : user.sim;
                    if (string.IsNullOrEmpty(sim))
                    {
                        GpsUserServerConfig userInfo;
                        if (servers.TryGetValue(user.macid, out userInfo))
                        {
                            if (userInfo != null)
                            {
                                //如果Equipment不存在具体Sim卡，可以从服务器配置派生
                                sim = userInfo.ICCID.TrimNull(); //设备相关配置
                            }
                        }
                    }

                    // use_time is filled only when the equipment's ViewFlag is true, and ViewFlag
                    // is 1 in that case and 0 otherwise. Dates are shifted by timeZone hours
                    // before formatting, so with timeZone 8 a stored 20:00 value moves to the next
                    // calendar day.
                    var model = new GetProductManagelistDto()
                    {
                        user_id = user.Id,
                        imei = user.macid,
                        user_name = user.fullName,
                        phone_num = user.linktel,
                        use_time = equipment.ViewFlag == null ? "" : ((bool)equipment.ViewFlag == false ? "" : user.AddTime.AddHours(timeZone).ToString("yyyy/MM/dd")),
                        sale_type = user.sale_type,
                        p_type = equipment.macname,
                        sim_id = sim,
                        factory_date = user.factory_date.AddHours(timeZone).ToString("yyyy/MM/dd"),
                        expire_date = user.blockdate.AddHours(timeZone).ToString("yyyy/MM/dd"),
                        out_time = user.out_time.AddHours(timeZone).ToString("yyyy/MM/dd"),
                        lng = null,
                        lat = null,
                        timeZone = equipment.timeZone,
                        platenumber = user.platenumber,
                        objico = user.objico,
                        ViewFlag = (equipment.ViewFlag == null || equipment.ViewFlag == false ? 0 : 1)
                    };
                    jsonArray.Add(model);
                }
                // Summary and rows are filled only when the page has rows, and an empty page
                // returns the result as it was constructed.
                result.summary.currentPage = dto.currentPage;
                result.summary.totalCount = total;
                result.summary.totalPageCount = totalPage;
                result.summary.pageSize = dto.ppage;
                result.total = total;
                result.rows = jsonArray;
            }
            return result;
        }

    }
}
