/*
 * Renames, adds or deletes a maintenance item (s4MantanceItem), chosen by itemType: "1" renames
 * row id, "2" inserts a new item, and any other value deletes row id. This runs only when no row
 * already carries the name mantanceItem. The result is a one-element list of string pairs:
 * {"true","0"} after a commit that changed rows, {"false","1"} for a taken name, and {"false","2"}
 * when Commit changes nothing.
 */
using DBAccess.Entity;
using Raldatro.Framework.Infrastructure;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    /// <summary>
    /// 设置保养项目
    /// </summary>
    [Obsolete("使用SQL")]
    public class SetMantanceItemBll
    {
        public List<string[]> SetMantanceInfo(int id, string mantanceItem, string itemType)
        {
            IDalFactory dalfactory = ServiceLocator.Instance.GetService<IDalFactory>();
            var repository = dalfactory.CreateDal<s4MantanceItem>();
            // The rows are counted in the query, so none are loaded. The check also covers the
            // delete branch, so a delete needs a mantanceItem that no row currently has.
            var mantancetiminfo = repository.Query().Where(o => o.MantanceItem == mantanceItem).Count();
            List<string[]> r = new List<string[]>();
            if (!(mantancetiminfo > 0))
            {
                if (itemType == "1")
                {
                    // Single throws unless exactly one row has this id.
                    var mantancetiminfo1 = repository.Query().Where(o => o.id == id).Single();
                    mantancetiminfo1.MantanceItem = mantanceItem;
                    repository.Update(mantancetiminfo1);
                }
                else if (itemType == "2")
                {
                    var mantancetiminfo1 = new s4MantanceItem();
                    mantancetiminfo1.MantanceItem = mantanceItem;
                    repository.Insert(mantancetiminfo1);
                }
                else
                {
                    var mantancetiminfo1 = repository.Query().Where(o => o.id == id).Single();
                    repository.Delete(mantancetiminfo1);
                }
                // The commit count decides between the "0" and "2" codes below.
                int f = dalfactory.GetUnitOfWork().Commit();
                if (f > 0)
                {
                    r.Add(new string[] { "true", "0" });
                }
                else
                {
                    r.Add(new string[] { "false", "2" });
                }

            }
            else
            {
                r.Add(new string[] { "false", "1" });
            }
            return r;
        }
    }
}
