/*
 * Looks up the SIM number for an IMSI, but only for a group whose deepth is 1 or 2. Any other
 * depth, or an IMSI with no match, returns a DTO whose sim is left unset.
 */
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.GpsSIM;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization.Json;

namespace Raldatro.GpsBasicsBll.GpsSIM
{
    public class GetSIMBll
    {
        public GetSIMDto GetSIM(Guid id,string isMSI)
        {
            var RepositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var RFactory = ServiceLocator.Instance.GetService<IDalFactory>();
            var SortQuery = RepositoryFactory.CreateGpsUserSort();
            // Sort is used without a null check, so the group id has to exist.
            var Sort = SortQuery.Load(id);
            var dto = new GetSIMDto();

            if (Sort.deepth == 2 || Sort.deepth==1)
            {
                var Query = RFactory.CreateDal<DBAccess.Entity.gpsSIM>();

                var list=Query.Query().Where(row => row.IMSI == isMSI).ToList();

                if (list.Count>0)
                {
                    // If several rows share the IMSI, the first one returned is used.
                    dto.sim = list[0].SIM;
                }
            }
            return dto;
        }
    }
}
