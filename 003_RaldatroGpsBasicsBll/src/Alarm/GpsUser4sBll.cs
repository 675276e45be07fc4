/*
 * Loads gpsuser4s records by device id. When no row exists, it substitutes an unsaved record that
 * carries only the macid, so callers get one object for each id asked for.
 */
using Raldatro.LocationService.Infrastructure;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Alarm
{
    public class GpsUser4sBll
    {
        /// <summary>
        /// 依据 设备编号取得特别实体
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public DBAccess.Entity.gpsuser4s LoadOrDefault(string macid) {
            // Only a null or empty macid yields null; an unknown macid yields the placeholder.
            if (string.IsNullOrEmpty(macid)) return null;

            IDalFactory df = ServiceLocator.Instance.GetService<IDalFactory>();

            DBAccess.Entity.gpsuser4s user = df.CreateDal<DBAccess.Entity.gpsuser4s>().Query().FirstOrDefault(c => c.macid == macid);

            return user ?? new DBAccess.Entity.gpsuser4s { macid = macid };
        }

        /// <summary>
        /// 依据 设备编号取得特别实体
        /// </summary>
        /// <param name="macids"></param>
        /// <returns></returns>
        public List<DBAccess.Entity.gpsuser4s> LoadOrDefault(string[] macids) {
            // An empty array returns an empty list without touching the database.
            if (macids.Count() == 0) return new List<DBAccess.Entity.gpsuser4s>();
            IDalFactory df = ServiceLocator.Instance.GetService<IDalFactory>();

            // One query fetches all stored rows for the ids, and the loop below matches them in
            // memory.
            var users = df.CreateDal<DBAccess.Entity.gpsuser4s>().Query().Where(c => macids.Contains(c.macid)).ToList();

            List<DBAccess.Entity.gpsuser4s> result = new List<DBAccess.Entity.gpsuser4s>();

            // Output follows the input order and length. A macid given twice appears twice, and
            // ["a","x"] with only "a" stored yields the stored record for a and a placeholder for
            // x.
            foreach(var macid in macids) {
                var pd = users.FirstOrDefault(c => c.macid == macid);
                if (pd != null) {
                    result.Add(pd);
                }
                else {
                    result.Add(new DBAccess.Entity.gpsuser4s { macid = macid });
                }
            }

            return result;
        }
    }
}
