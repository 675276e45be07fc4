/*
 * Builds a reservation view for one device. It returns null when no macid is given. The contact
 * and time fields come from the device's latest reservation, ordered by reserveTime. The status
 * mileage is filled in only when the device has no reservation at all.
 */
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.GpsReservationDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Raldatro.GpsBasicsBll.GpsReservation
{
    public class GetReservationBll
    {
        public GetReservationDto GetReservation(string macid)
        {
            if (String.IsNullOrEmpty(macid))
                return null;

            var RFactory = ServiceLocator.Instance.GetService<IDalFactory>();
            var ReservationDal = RFactory.CreateDal<DBAccess.Entity.gpsReservation>();

            var dto = new GetReservationDto();

            GpsStatusBll bll = new GpsStatusBll();

            // The status is loaded for every call, but its mileage is read only in the else
            // branch.
            GpsStatus GpsStatus = bll.LoadOrDefault(macid);

            // The query is deferred, so Count and FirstOrDefault below each run it separately.
            var List = ReservationDal.Query().Where(c => c.macid == macid).OrderByDescending(c => c.reserveTime);
            if (List.Count() > 0)
            {
                var DalModel = List.FirstOrDefault();
                dto.linkman = DalModel.linkman;
                dto.linktel = DalModel.linktel;
                dto.reserveTime = DalModel.reserveTime;
                dto.reserveType = DalModel.reserveType;
            }
            else
            {
                dto.mil = GpsStatus.Mil;
            }

            return dto;
        }
    }
}
