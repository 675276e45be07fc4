/*
 * Renames, adds or deletes a vehicle model row (s4MantanceDefine) under a brand, chosen by
 * modelsType: "1" updates row id, "2" inserts a new row, and any other value deletes row id. This
 * runs only after checking that the brand/model pair is not already present. It returns one string
 * pair in a list, using the same codes as the brand and maintenance-item setters: "0" for success,
 * "1" for a duplicate pair, and "2" when nothing was committed.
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
    /// 设置车辆型号
    /// </summary>
    [Obsolete("使用SQL")]
    public class SetModelsBll
    {
        public List<string[]> SetModelsInfo(int id, int brand, string models, string modelsType)
        {
            IDalFactory dalfactory = ServiceLocator.Instance.GetService<IDalFactory>();
            var repository = dalfactory.CreateDal<s4MantanceDefine>();
            List<string[]> r = new List<string[]>();
            // Uniqueness is per brand, so the same model name under a different bid passes. ToList
            // loads the matching rows before counting.
            int bra = repository.Query().Where(o => o.bid == brand && o.brandmodel == models).ToList().Count();
            if (!(bra > 0))
            {
                if (modelsType == "1")
                {
                    var brandinfo = repository.Query().Where(o => o.id == id).Single();
                    brandinfo.brandmodel = models;
                    // An update may also move the model to another brand, and the duplicate check
                    // above already used that new brand.
                    brandinfo.bid = brand;
                    repository.Update(brandinfo);
                }
                else if (modelsType == "2")
                {
                    var brandinfo = new s4MantanceDefine();
                    brandinfo.brandmodel = models;
                    brandinfo.bid =brand;
                    repository.Insert(brandinfo);
                }
                else
                {
                    // The delete also passes through the pair check, and Single throws unless
                    // exactly one row has this id.
                    var brandinfo = repository.Query().Where(o => o.id == id).Single();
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
                return r;
            }
            else
            {
                r.Add(new string[] { "false", "1" });
                return r;
            }
        
        }
    }
}
