/*
 * Builds option rows for a maintenance item picker by reading every s4MantanceItem record through
 * the DAL factory and turning each record into a three-string array.
 */
using Raldatro.LocationService.Dtos.User4Sinfo;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using DBAccess.Entity;

namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    [Obsolete("使用SQL", false)]
    public class GetSelectItemBll
    {
        /// <summary>
        /// 选择保养项目类型
        /// </summary>
        /// <returns></returns>
        public List<String[]> GetSelectItimInfo()
        {
            //数据库对象
            var dalFactory = ServiceLocator.Instance.GetService<IDalFactory>();
            var s4Dal = dalFactory.CreateDal<s4MantanceItem>();

            // All records are loaded at once with no filter or ordering, so the list holds one row
            // per stored item, in the order the data layer returns them.
            var s4Data = s4Dal.Query().ToList();

            var DataList = new List<String[]>();
            foreach (var data in s4Data)
            {
                // Each row is [id, MantanceItem, MantanceItem], so the item name fills both the
                // second and the third slot.
                DataList.Add(new String[]{data.id.ToString(), data.MantanceItem, data.MantanceItem});
            }

            return DataList;
           
        }
    }
}
