/*
 * Carries one page of vehicle records plus paging counters; the constructor sets rows and page, so
 * neither is null on a new instance.
 */
using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.Enterprise
{
    public class GetProductManageDto
    {
        public GetProductManageDto()
        {
            rows=new List<VehicleFilesDtos>();
            // All four Page counters start at zero.
            page = new Page{};

        }
        public int total { get; set; }

        public List<VehicleFilesDtos> rows { get; set; }
        public Page page { get; set; }
        
    }

    public class Page
    {
        public int currentPage { get; set; }
        public int totalCount { get; set; }
        public int totalPageCount { get; set; }
        public int pageSize { get; set; }
    }
}
