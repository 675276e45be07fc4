/*
 * Returns one page of GpsUserSort records whose ParentID is dto.custid, newest addtime first,
 * optionally narrowed by dto.info. For each record on the page it asks
 * GpsUserSortBll.GetUserSortCount for device counts, builds a GetUserSortManageDataDto and then
 * fills the paging summary. dto.total is written back as a side effect.
 */
using Raldatro.FastTransaction.Data;
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class GetCustomManageBll
    {
        public GetUserSortManageListDto GetCustomManage(GetCustomManageParameterDto dto, double timeZone)
        {
            int totalPage = 0;
            int total = 0;
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserSortRepo = factory.CreateGpsUserSort();
            System.Linq.Expressions.Expression<Func<GpsUserSort, bool>> whereLam = row => row.ParentID == dto.custid;
            //模糊
            if (!string.IsNullOrEmpty(dto.info))
            {
                // Matching is by suffix on username or deptname, so info "abc" matches "x-abc" but
                // not "abc-x". The custid test is repeated because this lambda replaces the
                // default one.
                whereLam = row => row.ParentID == dto.custid && (row.username.EndsWith(dto.info) || row.deptname.EndsWith(dto.info));
            }
            IList<GpsUserSort> lists;
            // total receives the match count through the out parameter, and the rows returned are
            // page dto.currentPage with dto.ppage rows per page.
            lists = gpsUserSortRepo.Page().Where(whereLam).OrderByDescending(o => o.addtime).Size(dto.ppage).GetResult(out total, dto.currentPage);

            dto.total = total;
            // Rounds up: 25 rows at 10 per page gives ceil(2.5) = 3. The * 1.0 forces floating
            // division, and a ppage of 0 gives infinity or NaN, which Convert.ToInt32 rejects with
            // an OverflowException.
            totalPage = Convert.ToInt32(Math.Ceiling(dto.total / (dto.ppage * 1.0)));

            List<GetUserSortManageDataDto> jsonArray = new List<GetUserSortManageDataDto>();
            GetUserSortManageListDto result = new GetUserSortManageListDto();
            GpsUserSortBll userSortBll = new GpsUserSortBll();
            foreach (GpsUserSort user in lists)
            {
                // Called once for every row on the page.
                var userCount = userSortBll.GetUserSortCount(user.Id);
                // Null or empty text becomes "", counts are cast to int, and addTime is shifted by
                // timeZone hours before taking the date, so 22:00 with timeZone 3 shows the next
                // day.
                jsonArray.Add(
                    new GetUserSortManageDataDto
                    {
                        id = user.Id,
                        login_name = user.username,
                        name = !string.IsNullOrEmpty(user.deptname) ? user.deptname : "",
                        address = !string.IsNullOrEmpty(user.addr) ? user.addr : "",
                        contact = !string.IsNullOrEmpty(user.contact) ? user.contact : "",
                        phone = !string.IsNullOrEmpty(user.tel) ? user.tel : "",
                        number = (int)userCount.EquipmentTotalQuantity,
                        TotalNumber = (int)userCount.totalMacCount,
                        grade = user.grade,
                        addTime = user.addtime.AddHours(timeZone).Date.ToString("yyyy-MM-dd")
                    }


                );
            }
            result.summary.currentPage = dto.currentPage;   // 当前页
            result.summary.totalCount = total;     // 总数据数量
            result.summary.totalPageCount = totalPage;    // 总共的数据页数
            result.summary.pageSize = dto.ppage;     // 每页数量
            // The total appears both in the summary and at the top level.
            result.total = total;
            result.rows = jsonArray;
            return result;
        }
    }
}
