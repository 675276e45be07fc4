/*
 * Lists the devices bound to one fence, with a display name for each. It reads the macids from the
 * fence-to-device rows for fenceID and loads those devices' users into a dictionary keyed by
 * macid. It also loads their fence bindings, then builds one DTO per binding whose device has a
 * user.
 */
using Raldatro.GpsBasicsBll.Enclosure;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Enclosure;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class GetBindMacBll
    {
        public List<GetBindMacDto> GetBindMac(Guid fenceID)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsFenceEquipmentBinding = repositoryFactory.CreateGpsFenceEquipmentBinding();



            GpsEquipmentFenceBindingBll _bllFenceEquipmentBinding = new GpsEquipmentFenceBindingBll();
            String[] fenceIDAry = gpsFenceEquipmentBinding.Query().Where(c => c.FenceId == fenceID).Select(c => c.Macid).ToList().ToArray();
            GpsUserBll bllGpsUser = new GpsUserBll();
            // Keyed by macid, so the loop below can match each binding's Id to its user without
            // another query.
            Dictionary<string, GpsUser> gpsUserary = bllGpsUser.LoadDictByMacids(fenceIDAry);

            var lis = _bllFenceEquipmentBinding.LoadOrDefault(fenceIDAry);
            List<GetBindMacDto> ls = new List<GetBindMacDto>();

            foreach (GpsEquipmentFenceBinding dr in lis)
            {
                string platenumber = "";
                GpsUser gpsUser;

                // Bindings whose Id has no user in the dictionary are left out of the result.
                if (!gpsUserary.TryGetValue(dr.Id, out gpsUser))
                {
                    continue;
                }
                // The display name falls back from platenumber to fullName to macid, treating
                // empty as missing: a user with no plate and fullName "Truck 7" shows "Truck 7",
                // and one with neither shows its macid.
                platenumber = string.IsNullOrEmpty(gpsUser.platenumber) ? (string.IsNullOrEmpty(gpsUser.fullName) ? gpsUser.macid : gpsUser.fullName) : gpsUser.platenumber;


                var newdr = new GetBindMacDto();
                newdr.fenceID = fenceID;
                newdr.macid = dr.Id;
                newdr.platenumber = platenumber;

                ls.Add(newdr);
            }
            return ls;
        }
    }
}
