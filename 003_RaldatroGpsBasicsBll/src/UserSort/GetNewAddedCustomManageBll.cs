/*
 * Builds one page of a report of newly added accounts under a given customer. A filter expression
 * picks accounts whose parent is the customer or whose parent path contains it, added inside the
 * requested time window, whose username or department name ends with the search text. The
 * repository returns that page newest first. Each row gets its device total from GpsUserSortBll
 * and is mapped to an output row, and the paging figures go into the result summary.
 */
using Raldatro.Framework.Data;
using Raldatro.Framework.Infrastructure;
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class GetNewAddedCustomManageBll
    {
        /// <summary>
        /// 新增客户统计
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public GetUserSortManageListDto GetNewAddedCustomManage(GetCustomManageParameterDto dto, double timeZone)
        {
            int totalPage = 0;
            int totalCount = 0;
            // Subtracting timeZone hours turns the caller's range into stored time; with timeZone
            // 8, a BeginTime of 10:00 compares against 02:00. The start bound is excluded and the
            // end bound included.
            Expression<Func<GpsUserSort, bool>> loadExpression = row => (row.ParentID == dto.custid || row.ParentPath.Contains(dto.custid))
            && ((row.addtime > dto.BeginTime.AddHours(-timeZone) && row.addtime <= dto.EndTime.AddHours(-timeZone))
            && (row.username.EndsWith(dto.info) || row.deptname.EndsWith(dto.info)));
            IRepositoryFactory RepostiryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserSortRepository = RepostiryFactory.CreateGpsUserSort();

            IPageResult<GpsUserSort> pageResult = gpsUserSortRepository.Page(dto.currentPage, dto.ppage, row => row.OrderByDescending(o => o.addtime), loadExpression);
            // The total count is also written back into the request dto.
            dto.total = pageResult.TotalCount;
            totalCount = dto.total;
            // Rounds up, so 45 rows at 10 per page give 4.5, which becomes 5 pages.
            totalPage = Convert.ToInt32(Math.Ceiling(dto.total / (dto.ppage * 1.0)));
            List<GetUserSortManageDataDto> list = new List<GetUserSortManageDataDto>();
            GetUserSortManageListDto result = new GetUserSortManageListDto();
            GpsUserSortBll bll = new GpsUserSortBll();
            foreach (var refer_item in pageResult.List)
            {
                // Runs one extra count lookup for each row on the page.
                var userSortCount = bll.GetUserSortCount(refer_item.Id);

                list.Add(new LocationService.Dtos.UserSort.GetUserSortManageDataDto()
                {
                    id = refer_item.Id,
                    login_name = refer_item.username,
                    name = !string.IsNullOrEmpty(refer_item.deptname) ? refer_item.deptname : "",
                    address = !string.IsNullOrEmpty(refer_item.addr) ? refer_item.addr : "",
                    contact = !string.IsNullOrEmpty(refer_item.contact) ? refer_item.contact : "",
                    phone = !string.IsNullOrEmpty(refer_item.tel) ? refer_item.tel : "",
                    number = (int)(userSortCount.totalMacCount),//设备总数,
                    grade = refer_item.grade,
                    addTime = refer_item.addtime.AddHours(timeZone).ToString()
                });
            }
            result.summary.currentPage = dto.currentPage;
            result.summary.totalCount = totalCount;
            result.summary.totalPageCount = totalPage;
            result.summary.pageSize = dto.ppage;
            result.total = totalCount;
            result.rows = list;
            return result;
        }
    }
}
