/*
 * Binds a set of devices to one fence by keeping two records in step: a GpsFenceEquipmentBinding
 * row per fence-and-macid pair, and a GpsEquipmentFenceBinding per macid listing the fence ids it
 * belongs to. SaveBindMac reads the fence's existing rows once, then calls the two helpers per
 * macid; each helper resolves its own repository and commits separately. The result lists newly
 * bound macids in rows and already bound ones in cantShow.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.Enclosure;
using Raldatro.GpsModel.Enclosure;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class SaveBindMacBll
    {
        /// <summary>
        /// 设备绑定围栏
        /// </summary>
        /// <param name="fenceID"></param>
        /// <param name="bindMac"></param>
        /// <returns></returns>
        public object SaveBindMac(Guid fenceID, string[] bindMac)
        {
            var rep = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rfeb = rep.CreateGpsFenceEquipmentBinding();
            var reb = rep.CreateGpsEquipmentFenceBinding();
            // Existing rows for the fence are read once before the loop and not refreshed, so
            // every decision is made against the state at entry.
            var byFenceId = rfeb.Query().Where(c => c.FenceId == fenceID).ToList();
            var macResult = new List<string>();
            List<string> cantShow = new List<string>();


            for (int i = 0; i < bindMac.Length; i++)
            {
                // When the fence had no bindings at all, every macid is new: both records are
                // written and the macid reported; cantShow has had nothing added, so the
                // intersection leaves it empty.
                if (byFenceId.Count <= 0)
                {
                    GpsFenceEquipmentBinding(fenceID, bindMac[i]);
                    GpsEquipmentFenceBinding(fenceID, bindMac[i]);
                    macResult.Add(bindMac[i]);
                    cantShow = macResult.Intersect(cantShow).ToList();
                    continue;
                }
                GpsFenceEquipmentBinding item = byFenceId.FirstOrDefault(c => c.Macid == bindMac[i] && c.FenceId == fenceID);
                if (item == null)
                {
                    GpsFenceEquipmentBinding(fenceID, bindMac[i]);
                    macResult.Add(bindMac[i]);

                }
                else
                {
                    // An already bound macid is reported in cantShow and gets no second fence row.
                    cantShow.Add(bindMac[i]);
                }

                // The per-device side is written for new and existing pairs alike; it adds the
                // fence id only when missing, so repeating it does not duplicate the id.
                GpsEquipmentFenceBinding(fenceID, bindMac[i]);


            }
            return new { result = "true", status = 1, rows = macResult.ToArray(), cantShow = cantShow.ToArray() };
        }


        /// <summary>
        /// Creates the per-device record with Id set to the macid when none exists, otherwise
        /// appends fenceId to Polygons if absent; Commit runs in every case.
        /// </summary>
        public void GpsEquipmentFenceBinding(Guid fenceId, string macid)
        {
            var rep = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var reb = rep.CreateGpsEquipmentFenceBinding();
            GpsEquipmentFenceBinding item = new GpsEquipmentFenceBinding();
            var load = reb.Load(macid);
            if (load == null)
            {
                item.Id = macid;
                item.Polygons.Add(fenceId);
                reb.Insert(item);
            }
            else
            {
                if (!load.Polygons.Contains(fenceId))
                {
                    load.Polygons.Add(fenceId);
                    reb.Update(load);
                }
            }
            rep.GetUnitOfWork().Commit();
        }

        /// <summary>
        /// Inserts a polygon-type row unconditionally, so callers must check for an existing pair
        /// first, as SaveBindMac does.
        /// </summary>
        public void GpsFenceEquipmentBinding(Guid fenceId, string macid)
        {
            var rep = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rfeb = rep.CreateGpsFenceEquipmentBinding();

            GpsFenceEquipmentBinding item = new GpsFenceEquipmentBinding();

            item.FenceId = fenceId;
            item.Macid = macid;
            item.Type = FenceTypeEnum.Polygon;
            rfeb.Insert(item);
            rep.GetUnitOfWork().Commit();
        }
    }
}
