/*
 * Lists reservations by calling the sp_reservationList stored procedure with a filter string and a
 * time zone offset. Both values are passed through unchanged. Each row is copied field by field
 * into a DTO. When the procedure returns no rows, the result is an empty list.
 */
using DBAccess.Context;
using Raldatro.LocationService.Dtos.GpsReservationDtos;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.GpsReservation
{
    public class ReservationListBll
    {
        public List<ReservationListDto> ReservationList(string whereStr, double timeZone)
        {
            // The data context is created per call and is not disposed here.
            DataRaldatroVMSDataContext dc = new DataRaldatroVMSDataContext();
            var list = dc.sp_reservationList(whereStr, timeZone).ToList();
            List<ReservationListDto> resultList = new List<ReservationListDto>();
            foreach (var item in list)
            {
                var dto = new ReservationListDto();
                dto.id = item.id;
                dto.linktel = item.linktel;
                dto.linkman  = item.linkman;
                dto.reserveTime = item.reserveTime;
                dto.reserveType = item.reserveType;
                dto.macid = item.macid;
                dto.depiction = item.depiction;
                dto.reserveStatus = item.reserveStatus;
                resultList.Add(dto);
            }
            
            if (resultList != null)
                return resultList;
            return null;
        }
    }
}
