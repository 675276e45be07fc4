/*
 * Reads every Brand row through the DAL factory from the service locator and copies each bid and
 * bname into a new BrandsDto list, with no filtering or ordering applied here.
 */
using DBAccess.Entity;
using Raldatro.LocationService.Dtos.BrandModelsDtos;
using Raldatro.LocationService.Infrastructure;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.BrandModel
{
    public class GetBrandBll
    {
        public List<BrandsDto> GetList() 
        {
            var rep = ServiceLocator.Instance.GetService<IDalFactory>();
            // ToList pulls the whole table before mapping, so an empty table gives an empty list,
            // not null.
            var query = rep.CreateDal<Brand>().Query().ToList();
            var retdate = new List<BrandsDto>();
            foreach(var item in query)
            {
                var g = new BrandsDto();
                g.bid = item.bid;
                g.bname = item.bname;
                retdate.Add(g);
            }
            return retdate;
        }
    }
}
