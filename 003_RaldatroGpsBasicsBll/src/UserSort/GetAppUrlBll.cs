/*
 * Reads every newAppCollection row through the DAL and returns each one as an anonymous object
 * with the renamed properties Describeen, Describecn, LogoURL, ServerURL and ServerPrefix.
 */
using Raldatro.FastTransaction.Data;
using Raldatro.Framework.Log;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using DBAccess.Entity;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class GetAppUrlBll
    {
        public List<Object> GetAppUrlInfo()
        {
            IDalFactory dalFactory = ServiceLocator.Instance.GetService<IDalFactory>();
            var dalRepositoy = dalFactory.CreateDal<newAppCollection>();
            // No filter or ordering is applied, and an empty table yields an empty list.
            List<newAppCollection> lst = dalRepositoy.Query().ToList();
            List<Object> appList = new List<object>();
            foreach (newAppCollection row in lst)
            {
                appList.Add(new { Describeen = row.describe_en, Describecn = row.describe_cn, LogoURL = row.logoURL, ServerURL = row.serverURL, ServerPrefix = row.serverPrefix });
            }
            return appList;
        }
    }
}
