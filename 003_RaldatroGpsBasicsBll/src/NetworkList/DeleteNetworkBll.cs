/*
 * Deletes networkList rows whose ids appear in a comma-separated string and reports whether the
 * unit-of-work commit returned more than zero.
 */
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.NetworkList
{
   public class DeleteNetworkBll
    {
       public bool DeleteNetwork(string deletePoiStr)
        {
            string[] deletePois = deletePoiStr.Split(',');
            var daoFactory = ServiceLocator.Instance.GetService<IDalFactory>();
            List<int> deleteIds = new List<int>();
            foreach (var deletePoi in deletePois)
                deleteIds.Add(int.Parse(deletePoi));
            var poiRepository = daoFactory.CreateDal<DBAccess.Entity.networkList>();
            var networkPois = poiRepository.Query().Where(row => deleteIds.Contains(row.id)).ToList();
            foreach (var networkPoi in networkPois)
            {
                poiRepository.Delete(networkPoi);
            }
            if (daoFactory.GetUnitOfWork().Commit() > 0)
                return true;
            return false;
        }
    }
}
