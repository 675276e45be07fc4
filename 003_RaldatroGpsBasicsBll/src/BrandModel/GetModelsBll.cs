/*
 * Lists the s4MantanceDefine rows whose bid equals the given value and maps each id and brandmodel
 * into a BrandModelsDto. The bid is the same field that the brand list exposes.
 */
using DBAccess.Entity;
using Raldatro.LocationService.Dtos.BrandModelsDtos;
using Raldatro.LocationService.Infrastructure;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.BrandModel
{
    public class GetModelsBll
    {
        public List<BrandModelsDto> GetList(int bid)
        {
            var rep = ServiceLocator.Instance.GetService<IDalFactory>();
            // An unknown bid matches nothing and yields an empty list, not an error.
            var query = rep.CreateDal<s4MantanceDefine>().Query().Where(c => c.bid == bid).ToList();
            var retdate = new List<BrandModelsDto>();
            foreach (var item in query)
            {
                var g = new BrandModelsDto();
                g.id = item.id;
                g.brandmodel = item.brandmodel;
                retdate.Add(g);
            }
            return retdate;
        }
    }
}
