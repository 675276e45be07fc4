/*
 * Finds the accounts below a login account whose user name or deptname contains a query, and
 * returns them labelled as deptname[username].
 */
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserSort
{
   public class SearchUserSortBll
    {

        public List<SearchUserSortDto> Search(Guid loginid, int limit, string query)
        {
            var result = new List<SearchUserSortDto>();
            // Queries shorter than two characters return an empty list without touching the
            // repository.
            if (query.Length < 2) return result;
 var client = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            // Descendants are rows whose ParentPath contains loginid, and limit caps only these
            // rows.
            var repository = client.CreateGpsUserSort();
            
            //查询用户
            var nodes = repository.Query().Where(row => row.ParentPath.Contains(loginid) && (row.username.Contains(query) || row.deptname.Contains(query)))
            .Take(limit).ToList();

                  // The login account itself is checked separately and appended, so the result can
                  // hold limit + 1 entries, e.g. 11 for limit 10.
                  var user =   repository.Load(loginid);
           if (user.username.Contains(query) || user.deptname.Contains(query))
                {
                   nodes.Add(user);
                }

            foreach (GpsUserSort gpsUserSort in nodes)
            {
                string v = string.Format("{0}[{1}]", gpsUserSort.deptname, gpsUserSort.username);
                result.Add(new SearchUserSortDto() { Id = gpsUserSort.Id, label = v, Name = gpsUserSort.username, value = v });
            }
            return result;
        }

    }
}
