/*
 * Returns the companies of one classify value as dropdown rows, each an array of id text,
 * comp_name, and linktel. A classify value that no row carries gives an empty list, and the rows
 * keep the order the query returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Framework.Infrastructure;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos.User4Sinfo;
using Raldatro.LocationService.Repositories;
using DBAccess.Entity;
using DBAccess.Context;

namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    [Obsolete("使用SQL", false)]
    public class GetSelectOtherCompanyBll
    {
        /// <summary>
        /// 获取保险公司或是汽车美容都的列表
        /// </summary>
        /// <param name="classify">1:保险公司2:汽车美容</param>
        /// <returns>保险公司或是汽车美容都的列表</returns>
        public List<string[]> GetSelectOtherInfo(int classify)
        {
            IDalFactory dalFactory = ServiceLocator.Instance.GetService<IDalFactory>();
            IRepository<s4OtherCompany, int> search = dalFactory.CreateDal<s4OtherCompany>();
            // The classify filter is part of the repository query before ToList. Only rows of the
            // requested kind are loaded, not the whole company table.
            List<s4OtherCompany> selectOtherCompany = search.Query().Where(o => o.classify == classify).ToList();
            List<String[]> select = new List<string[]>();

            foreach (var selcDate in selectOtherCompany)
            {
                select.Add(new string[] { selcDate.id.ToString(), selcDate.comp_name, selcDate.linktel });

            }

            return select;
        }
    }
}
