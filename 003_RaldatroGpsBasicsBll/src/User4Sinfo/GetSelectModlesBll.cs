/*
 * Builds option rows for a car model picker from every s4MantanceDefine record, pairing each
 * record's id with its brandmodel text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.LocationService.Dtos.User4Sinfo;
using Raldatro.LocationService.Infrastructure;
using DBAccess.Entity;
using Raldatro.Framework.Repositories;

namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    [Obsolete("使用SQL", false)]
    public class GetSelectModlesBll
    {
        /// <summary>
        /// 获取汽车型号信息
        /// </summary>
        /// <returns></returns>
        public List<String[]> GeySelectModlesInfo()
        {
            //数据库对象
            var dalFactory = ServiceLocator.Instance.GetService<IDalFactory>();
            var s4Dal = dalFactory.CreateDal<s4MantanceDefine>();

            // No filter is applied, so each maintenance definition yields its own row, even when
            // two definitions share the same brandmodel.
            var s4Data = s4Dal.Query().ToList();

            var DataList = new List<String[]>();
            foreach (var data in s4Data)
            { 
                // Row layout is [id, brandmodel, brandmodel], the same three-slot shape as the
                // maintenance item rows.
                DataList.Add(new String[]{data.id.ToString(), data.brandmodel, data.brandmodel});
            }

            return DataList;
        }
    }
}
