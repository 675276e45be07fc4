/*
 * Records an online insurance booking for the logged-in user and raises that user's insurance
 * appointment tally. The booking row is inserted, a service log entry is written with the
 * appointment time, and the user's AppointmentCount row is either incremented or created. A single
 * Commit on the unit of work at the end covers the repository changes.
 */
using Raldatro.GpsModel.User4s;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 预约购买保险
    /// </summary>
    [VerifyAttribute.VerifyAuth(true)]
    public class SaveInsuranceBookingOnline : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SaveInsuranceBookingOnline; }
        }

        protected override object HandleRequest()
        {
            var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var InsuranceBookingOlineRep = repFactory.CreateInsuranceBookingOline();
            var appointmentRep = repFactory.CreateAppointmentCount();
            SaveServiceLogs _ssl = new SaveServiceLogs();
            InsuranceBookingOline insuranceBookingOline = new InsuranceBookingOline();
            // This default instance is used only when the user has no count row yet; otherwise the
            // stored row replaces it.
            AppointmentCount appointmentCount = new AppointmentCount();

            //获取验证的身份ID
            Guid login_id = LogingSession.id;

            string Macid = GetParameters("Macid");
            string Name = GetParameters("Name");
            string Phone = GetParameters("Phone");
            string PlateNumber = GetParameters("PlateNumber");

            long tmpAppointmentTime = 0L;
            // AppointmentTime must parse as a long. A missing or non-numeric value throws before
            // any booking is inserted.
            if (!long.TryParse(GetParameters("AppointmentTime"), out tmpAppointmentTime))
                throw new Exception("Paramer AppointmentTime");

            var AppointmentTime = tmpAppointmentTime;

            insuranceBookingOline.Id = Guid.NewGuid();
            insuranceBookingOline.UserId = login_id;
            insuranceBookingOline.Macid = Macid;
            insuranceBookingOline.Name = Name;
            insuranceBookingOline.Phone = Phone;
            insuranceBookingOline.PlateNumber = PlateNumber;
            insuranceBookingOline.AppointmentTime = AppointmentTime;
            // New bookings start with no disposal status.
            insuranceBookingOline.Isdisposed = disposedStatus.none;
            insuranceBookingOline.CreateTime = DateTime.UtcNow.GetTime();
            InsuranceBookingOlineRep.Insert(insuranceBookingOline);

            var objs = new List<object>();
            objs.Add(new { AppointmentTime = AppointmentTime });
            // The log entry is keyed by the new booking's Id, so the Id must be assigned before
            // this call.
            _ssl.DoSaveServiceLogs(insuranceBookingOline.Id, login_id, objs, TableTypeEnum.InsuranceBookingOlineDatingServices);
            // Only the first count row found for the user is used. If it holds Insurance 3, the
            // row is updated to 4.
            var existingCount = appointmentRep.Query().Where(row => row.UserId == login_id).FirstOrDefault();
            if (existingCount != null)
            {
                appointmentCount = existingCount;
                appointmentCount.Insurance++;
                appointmentRep.Update(appointmentCount);
            }
            else
            {
                appointmentCount.Id = Guid.NewGuid();
                appointmentCount.UserId = login_id;
                // A user's first booking starts the tally at 1.
                appointmentCount.Insurance = 1;
                appointmentRep.Insert(appointmentCount);
            }
            // The booking insert and the count insert or update are committed through this one
            // unit-of-work call.
            repFactory.GetUnitOfWork().Commit();
            return Response.Success("BookingSuccess");
        }
    }
}
