/*
 * Records an online annual-inspection booking for the logged-in user and keeps a per-user booking
 * count in step. The booking is built from request parameters and inserted, and a service log
 * holding the appointment time is written. The user's AppointmentCount row is then incremented, or
 * created if none exists. The inserts and the update are committed together at the end.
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

namespace Raldatro.Application.Api.AnnualAudit
{
    /// <summary>
    /// 保存年审预约
    /// </summary>
    [VerifyAuth(true)]
    public class SaveAnnualBookingOnline : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SaveAnnualBookingOnline; }
        }

        protected override object HandleRequest()
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var annualBookingOnlineRepository = factory.CreateAnnualBookingOnline();
            var appointmentCountRepository = factory.CreateAppointmentCount();

            var doServiceLogging = new SaveServiceLogs();            
            var annualBookingOnline = new AnnualBookingOnline();
            var appointmentCount = new AppointmentCount();

            // The booking is owned by the session user, not by any user id sent in the request.
            var userId = LogingSession.id;
            var macid = GetParameters("Macid");
            var name = GetParameters("Name");
            var phone = GetParameters("Phone");
            var plateNumber = GetParameters("PlateNumber");
            
            long appointmentTime = 0;
            // AppointmentTime must parse as a long; otherwise a plain Exception is thrown before
            // anything is inserted.
            if (!long.TryParse(GetParameters("AppointmentTime"), out appointmentTime))
                throw new Exception("Paramer AppointmentTime");
            var time = appointmentTime;

            annualBookingOnline.Id = Guid.NewGuid();
            annualBookingOnline.UserId = userId;
            annualBookingOnline.Macid = macid;
            annualBookingOnline.Name = name;
            annualBookingOnline.Phone = phone;
            annualBookingOnline.PlateNumber = plateNumber;
            annualBookingOnline.AppointmentTime = time;
            // New bookings start in the 未处理 disposal state.
            annualBookingOnline.Isdisposed = GpsModel.User4s.disposedStatus.未处理;

            annualBookingOnline.CreateTime = DateTime.UtcNow.GetTime();

            annualBookingOnlineRepository.Insert(annualBookingOnline);
            
            // The service log content carries only the appointment time.
            var doContent = new List<object>
            {
                new
                {
                    AppointmentTime = time,
                }
            };

            // The log entry is keyed by the new booking's Id and tagged with the 年审在线预约 table
            // type.
            doServiceLogging.DoSaveServiceLogs(annualBookingOnline.Id, userId, 
                doContent, TableTypeEnum.年审在线预约);

            // A user's first booking creates a count row with AnnualBooking set to 1, and each
            // later booking adds 1, so 3 becomes 4.
            var existingCount = appointmentCountRepository.Query().Where(row => row.UserId == userId).FirstOrDefault();
            if (existingCount != null)
            {
                appointmentCount = existingCount;
                appointmentCount.AnnualBooking++;
                appointmentCountRepository.Update(appointmentCount);
            }
            else
            {
                appointmentCount.Id = Guid.NewGuid();
                appointmentCount.UserId = userId;
                appointmentCount.AnnualBooking = 1;
                appointmentCountRepository.Insert(appointmentCount);
            }

            // The booking insert and the count change are staged until this commit.
            factory.GetUnitOfWork().Commit();
            var result = Response.Success("BookingSuccess");
            return result;
        }
    }
}
