/*
 * Reads one page of network list entries through a stored procedure. It converts each stored
 * coordinate into the requested map type and copies the fields into DTOs.
 */
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.NetworkList
{
    [Obsolete("使用的是SQL数据库", false)]
    public class GetNetworkBll
    {
        public List<Raldatro.LocationService.Dtos.NetworkListDtos.GetNetworkListDto> GetNetwork(Raldatro.LocationService.Dtos.NetworkListDtos.GetNetworkDto dto, string language)
        {
            // Only digits and commas survive, so a custid of "12, 7;x" becomes "12,7". The result
            // is spliced into an id filter for the stored procedure.
            string custids = new string(Convert.ToString(dto.custid).Where(ch => char.IsDigit(ch) || ch == ',').ToArray());
            string sqlWhere = " and id in(" + custids + ")";
            int? pages = 0;
            int? countRow = 0;
            var returnList = new List<Raldatro.LocationService.Dtos.NetworkListDtos.GetNetworkListDto>();
            using (var context = new DBAccess.Context.DataRaldatroVMSDataContext())
            {
                // The arguments are the filter fragment, 0, the page size and the current page.
                // The row count and page count come back through ref.
                var data = context.sp_networkList(sqlWhere, 0, dto.ppage, dto.currentPage, ref countRow, ref pages).ToList();
                double lat = 0, lng = 0;
                foreach (var item in data)
                {
                    // A missing longitude or latitude becomes 0 before conversion.
                    lng = item.lng.HasValue ? item.lng.Value : 0;
                    lat = item.lat.HasValue ? item.lat.Value : 0;
                    // The stored coordinate is converted into the coordinate system for
                    // dto.mapType and language before it is returned.
                    var minxyColl =Revision.LatLongToMars(lng,lat,dto.mapType, language);
                    lng = minxyColl.Longitude;
                    lat = minxyColl.Latitude;
               
                    Raldatro.LocationService.Dtos.NetworkListDtos.GetNetworkListDto nItem = new Raldatro.LocationService.Dtos.NetworkListDtos.GetNetworkListDto();
                    nItem.id = item.id;
                    nItem.lat = lat;
                    nItem.lng = lng;
                    nItem.addTime = item.addTime;
                    nItem.networkName = item.networkName;
                    nItem.networkType = item.networkType;
                    nItem.radius = item.radius;
                    returnList.Add(nItem);
                }
            }
            return returnList;
        }

    }
}
