/*
 * Deletes online annual-inspection bookings named by a comma-separated list of GUIDs, and lowers
 * each owner's stored booking count by the number removed. Only bookings whose user the session
 * passes verification for are touched. The deletions and the count updates are committed together
 * in one unit of work.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsModel;
using Raldatro.GpsModel.User4s;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Infrastructure;
using RaldatroKit.Lib.RenrinexException;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Raldatro.Application.Api.AnnualAudit
{
    /// <summary>
    /// 删除年审预约
    /// </summary>
    [VerifyAuth(true)]
    public class DeleteAnnualBookings : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.DeleteAnnualBookings; }
        }

        protected override object HandleRequest()
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var annualBookingOnlineRepository = factory.CreateAnnualBookingOnline();
            var appointmentCountRepository = factory.CreateAppointmentCount();
            var Guids = GetParameters("Guids");
            var guids = Guids.Split(',');
            var ids = new List<Guid>();
            foreach (var id in guids)
            {
                // An empty or malformed entry makes Guid.Parse throw before any row is read.
                ids.Add(Guid.Parse(id));
            }
            
            var verification = new Raldatro.GpsBasicsBll.Authe.BusinessVerification();
            var annualBooking = annualBookingOnlineRepository.Query().Where(o => ids.Contains(o.Id)).ToList()
                .Where(o => verification.IsUseCompanyOrEquipment(LogingSession, o.UserId) == Raldatro.GpsBasicsBll.Authe.VerificationEnum.Success).ToList();
            var userIds = new List<Guid>();
            // dict counts the deleted bookings per user, and userIds holds each user once for the
            // count lookup below.
            var dict = new Dictionary<Guid, int>();
            foreach (var item in annualBooking)
            {
                // Example: bookings for users A, A and B give dict {A: 2, B: 1} and userIds [A,
                // B].
                if (dict.ContainsKey(item.UserId))
                {
                    dict[item.UserId]++;
                }
                else
                {
                    userIds.Add(item.UserId);
                    dict.Add(item.UserId, 1);
                }
                annualBookingOnlineRepository.Delete(item);
            }
            
            var appointmentCounts = appointmentCountRepository.Query().Where(row => userIds.Contains(row.UserId)).ToList();
            foreach (var item in appointmentCounts)
            {
                // With that example, A's AnnualBooking drops by 2 and B's by 1; users without a
                // count row get no update.
                item.AnnualBooking -= dict[item.UserId];
                appointmentCountRepository.Update(item);
            }

            // The deletes and the count updates are both staged until this commit.
            factory.GetUnitOfWork().Commit();
            var result = Response.Success("删除成功");
            return result;
        }
    }
}
