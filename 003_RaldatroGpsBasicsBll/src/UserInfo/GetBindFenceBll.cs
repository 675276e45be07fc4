/*
 * Lists the fences bound to one device. It loads the device's fence binding by macid, collects the
 * fence ids held in its Polygons, loads those enclosures and maps each one to a DTO with its id,
 * name and DeType.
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
    public class GetBindFenceBll
    {
        public List<GetBindFenceDto> GetBindFence(string macid)
        {


            GpsEnclosureBll bllGpsEnclosure = new GpsEnclosureBll();
            GpsEquipmentFenceBindingBll bllGpsEquipmentFenceBinding = new GpsEquipmentFenceBindingBll();
            GpsEquipmentFenceBinding gpsgpsEquipmentFenceBinding = bllGpsEquipmentFenceBinding.LoadOrDefault(macid);
            // A device with no binding yields an empty list rather than null.
            if (gpsgpsEquipmentFenceBinding == null)
                return new List<GetBindFenceDto>();
            List<Guid> list = new List<Guid>();
            foreach (Guid l in gpsgpsEquipmentFenceBinding.Polygons)
            {
                list.Add(l);
            }
            var result = new List<GetBindFenceDto>();
            var gpsEnclousure = bllGpsEnclosure.LoadOrDefault(list.ToArray());


            // One DTO is built for each enclosure that LoadOrDefault returns.
            foreach (GpsEnclosure dr in gpsEnclousure)
            {
                GetBindFenceDto find = new GetBindFenceDto();
                find.fenceID = dr.Id;
                // The binding's own Id fills macid; the code here loads and keys bindings by the
                // device macid.
                find.macid = gpsgpsEquipmentFenceBinding.Id;
                find.fenceName = dr.FenceName;
                find.deType = dr.DeType; //围栏颜色
                result.Add(find);
            }

            return result;
        }
    }
}
