/*
 * Deletes a set of fences in one unit of work. It parses the fence ids, loads the matching
 * enclosures and fence-to-device rows, and deletes those rows while collecting each device's
 * macid. It then loads those devices' bindings, strips the fence ids from each binding's Polygons
 * and deletes the enclosures. Every repository comes from one factory, so all deletes and updates
 * are committed together at the end, and the bool reports whether that commit changed anything.
 */
using Raldatro.GpsBasicsBll.Enclosure;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Enclosure;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class ClosesFencesSortBll
    {
          /// <summary>
          /// 修改排序和删除
          /// </summary>
        public bool ClosesFencesSort(string[] deletePoiAry)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();

            List<Guid> idary = new List<Guid>();
            // Each entry must be a Guid string; a malformed entry makes new Guid throw
            // FormatException before any repository work starts, and a null array throws here as
            // well.
            foreach (string id in deletePoiAry)
                idary.Add(new Guid(id));
            var gpsEnclosure = repositoryFactory.CreateGpsEnclosure();
            var gpsEquipmentFenceBinding = repositoryFactory.CreateGpsEquipmentFenceBinding();

            GpsEnclosureBll bllgpsEnclosure = new GpsEnclosureBll();
            List<GpsEnclosure> gpsEnclousure = bllgpsEnclosure.LoadOrDefault(idary.ToArray());


            var gpsFenceEquipmentBinding = repositoryFactory.CreateGpsFenceEquipmentBinding();
            // The rows are materialized before the loop below deletes them, so the later
            // FirstOrDefault lookups in this list still see every row found for these fences.
            var gpsFenceEquipmentBindinglist = gpsFenceEquipmentBinding.Query().Where(c => idary.Contains(c.FenceId)).ToList();

            GpsEquipmentFenceBindingBll bllGpsEquipmentFenceBinding = new GpsEquipmentFenceBindingBll();
            List<String> macary = new List<string>();
            foreach (GpsFenceEquipmentBinding g in gpsFenceEquipmentBindinglist)
            {
                if (g != null)
                {
                    macary.Add(g.Macid);
                }
                gpsFenceEquipmentBinding.Delete(g);
            }
            // Only devices that were bound to at least one of the fences are loaded here; the
            // macid list can repeat a device when it held several of the fences.
            var gpsEquipmentFenceBindings = bllGpsEquipmentFenceBinding.LoadOrDefault(macary.ToArray());
            var result = false;
            // With no device bindings found, only the enclosures themselves are removed.
            if (gpsEquipmentFenceBindings.Count > 0)
            {
                foreach (GpsEquipmentFenceBinding g in gpsEquipmentFenceBindings)
                {
                    foreach (var item in idary)
                    {
                        g.Polygons.Remove(item);
                        var gefbl = gpsFenceEquipmentBindinglist.FirstOrDefault(c => c.FenceId == item);
                        if (gefbl != null)
                            gpsFenceEquipmentBinding.Delete(gefbl);
                        var l = gpsEnclousure.FirstOrDefault(c => c.Id == item);
                        if (l != null)
                            gpsEnclosure.Delete(l);
                    }

                    gpsEquipmentFenceBinding.Update(g);
                }
            }
            else
                foreach (var item in idary)
                {
                    var l = gpsEnclousure.FirstOrDefault(c => c.Id == item);
                    if (l != null)
                        gpsEnclosure.Delete(l);
                }


            // One commit covers every delete and update above; if Commit reports zero affected
            // rows, for example when none of the ids matched anything, the method returns false.
            if (repositoryFactory.GetUnitOfWork().Commit() > 0)
                result = true;
            else result = false;
            return result;
        }
    }
}
