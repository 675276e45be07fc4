/*
 * Loads every Brand row and turns each into a three-element string array for a dropdown: the bid
 * as text, then bname twice. Rows keep the order the repository query returns, and an empty table
 * gives an empty list.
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
    public class GetSelectBrandBll
    {
        /// <summary>
        /// 查询下拉框
        /// </summary>
        /// <returns>Dto</returns>
        public List<string[]> GetSelectBrandInfo()
        {
            IDalFactory dalFactory = ServiceLocator.Instance.GetService<IDalFactory>();
            IRepository<Brand, int> selectBrand = dalFactory.CreateDal<Brand>();
            List<Brand> selcDate = selectBrand.Query().ToList();
                List<string[]> brand = new List<string[]>();
                foreach (var data in selcDate)
                {
                    // A null bname is put into both name slots unchanged, while bid always yields
                    // its digits as text.
                    brand.Add(new string[] { data.bid.ToString(), data.bname, data.bname });
                }
                return brand;
            
        }
    }
}
