/*
 * Saves one reservation by copying every DTO field onto a new entity, inserting it and committing.
 * It returns true only when Commit reports a count above zero. A null DTO returns false without
 * touching the store.
 */
using Raldatro.LocationService.Dtos.GpsReservationDtos;
using Raldatro.LocationService.Infrastructure;
using System.Web;

namespace Raldatro.GpsBasicsBll.GpsReservation
{
    public class ReservationBll
    {
        public bool Reservation(ReservationDto dto)
        {
            if (dto == null) return false;

            var RFactory = ServiceLocator.Instance.GetService<IDalFactory>();

            var ReservationDal = RFactory.CreateDal<DBAccess.Entity.gpsReservation>();

            var model = new DBAccess.Entity.gpsReservation();

            model.linkman = dto.linkman;
            model.linktel = dto.linktel;
            model.macid = dto.macid;
            model.reserveStatus = dto.reserveStatus;
            model.reserveTime = dto.reserveTime;
            model.reserveType = dto.reserveType;
            model.SortID = dto.SortID;
            model.submitTime = dto.submitTime;

            ReservationDal.Insert(model);

            // Insert only queues the entity, so nothing is saved until this Commit runs.
            if (RFactory.GetUnitOfWork().Commit() > 0)
                return true;
            return false;
        }
    }
}
