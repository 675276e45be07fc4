/*
 * Deletes the gpsuser4s rows listed in a comma-separated id string and commits every delete at
 * once. The method returns true when the commit affects any row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.GpsModel.User4s;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Repositories;
namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    [Obsolete("使用SQL")]
    public class DeleteContacLogBll
    {
        /// <summary>
        /// 根据ID删除提醒日志信息
        /// </summary>
        /// <param name="checkedStr">提醒日志编号</param>
        public bool DeleteContacInfo(string checkedStr)
        {
            var dalFactory = ServiceLocator.Instance.GetService<IDalFactory>();
            var dal = dalFactory.CreateDal<DBAccess.Entity.gpsuser4s>();

            var listId = new List<int>();
            // Ids are parsed one by one, e.g. "12,15" gives 12 and 15. A blank entry, such as one
            // left by a trailing comma, makes Convert.ToInt32 throw.
            string[] id = checkedStr.Split(',');
            for (int i = 0; i < id.Length; i++)
            {
                listId.Add(Convert.ToInt32(id[i]));
            }
            foreach (var ck in listId)
            {
                // An id without a matching row makes Single throw, so none of the staged deletes
                // are committed.
                var loadinfo = dal.Query().Where(o => o.id == ck).Single();
                dal.Delete(loadinfo);
            }
            if (dalFactory.GetUnitOfWork().Commit() > 0)
                return true;
            else
                return false;


        }
    }
}
