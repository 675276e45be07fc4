/*
 * Renames, adds or deletes a Brand, chosen by brandType: "1" renames the row with bid = id, "2"
 * inserts a new brand, and any other value deletes the row with bid = id. This runs only when no
 * brand already has the given name. The result is a one-element list holding a pair of strings:
 * {"true","0"} after a commit that changed rows, {"false","1"} when the name is taken, and
 * {"false","2"} when Commit changes nothing.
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
    /// 设置品牌
    /// </summary>
    [Obsolete("使用SQL")]
    public class SetBrandBll
    {
        public List<string[]> SetBrandInfo(int id, string bname, string brandType)
        {
            IDalFactory dalfactory = ServiceLocator.Instance.GetService<IDalFactory>();
            var repository = dalfactory.CreateDal<Brand>();
            List<string[]> r = new List<string[]>();
            // The name check runs before every branch, delete included, so a delete goes ahead
            // only when bname matches no existing brand. ToList loads the matching rows before
            // counting.
            int bra = repository.Query().Where(o => o.bname == bname).ToList().Count();
            if (!(bra > 0))
            {
                if (brandType == "1")
                {
                    // Single throws unless exactly one brand has this bid.
                    var brandinfo = repository.Query().Where(o => o.bid == id).Single();
                    brandinfo.bname = bname;
                    repository.Update(brandinfo);
                }
                else if (brandType == "2")
                {
                    // The new Brand gets only bname; bid is not set here.
                    var brandinfo = new Brand();
                    brandinfo.bname = bname;
                    repository.Insert(brandinfo);
                }
                else
                {
                    var brandinfo = repository.Query().Where(o => o.bid == id).Single();
                    repository.Delete(brandinfo);
                }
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
