using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.UserSort
{
    public class GetUserSortManageListDto
    {
        /// <summary>
        /// The constructor fills rows and summary so a fresh result serializes without nulls.
        /// </summary>
        public GetUserSortManageListDto()
        {
            rows = new List<GetUserSortManageDataDto>();
            summary = new Summary();
        }

        /// <summary>
        /// 这一个Page里面总共的数据条数   
        /// </summary>
        public int total { set; get; }

        /// <summary>
        /// 每一条数据
        /// </summary>
        public List<GetUserSortManageDataDto> rows { set; get; }
        /// <summary>
        /// 该页总览数据
        /// </summary>
        public Summary summary { set; get; }
    }
    /// <summary>
    /// This Summary lives in UserSort and is a separate type from the Summary in WeiXinDtos, though
    /// both have the same fields.
    /// </summary>
    public class Summary
    {
        /// <summary>
        /// 当前页数
        /// </summary>
        public int currentPage { set; get; }
        /// <summary>
        /// 该页总览数据条数
        /// </summary>
        public int totalCount { set; get; }
        /// <summary>
        /// 总共的页数
        /// </summary>
        public int totalPageCount { set; get; }
        /// <summary>
        /// 一页有多少条数据
        /// </summary>
        public int pageSize { set; get; }
    }
}
