/*
 * Books a maintenance appointment for the logged-in user. It checks the request fields, inserts a
 * Maintenance row marked Processing and writes a service-log entry for it. It then raises or
 * creates the user's maintenance counter and commits once at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsModel;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.FileStore;
using Raldatro.GpsModel.User4s;

namespace Raldatro.Application.Api
{
    [VerifyAuth(true)]
    public class SaveMaintenance : ResponseOutput
    {
        #region 属性
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.SaveMaintenance;
            }
        }
        #endregion
        protected override object HandleRequest()
        {
            IRepositoryFactory repo = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var model = repo.CreateMaintenance();
            var countModel = repo.CreateAppointmentCount();
            Maintenance gps = new Maintenance();
            SaveServiceLogs sv = new SaveServiceLogs();
            AppointmentCount appointmentCount = new AppointmentCount();

            // The owner comes from the session rather than from the request parameters.
            Guid userId = LogingSession.id;

            string macid = GetParameters("Macid");
            string Name = GetParameters("Name");
            string Phone = GetParameters("Phone");
            string MotorcycleType = GetParameters("MotorcycleType");
            string PlateNumber = GetParameters("PlateNumber");
            string Service = GetParameters("Service");
            long time = 0;
            // A missing or non-numeric AppointmentTime throws instead of returning the Fail
            // response, and a value of 0 is still accepted.
            if (!long.TryParse(GetParameters("AppointmentTime"), out time)) throw new ArgumentNullException("Parameters AppointmentTime");
            long AppointmentTime = time;
            // Macid may be empty, but any other blank field returns Fail with code 500 before
            // anything is inserted.
            if (!string.IsNullOrEmpty(Name) && !string.IsNullOrEmpty(Phone) && !string.IsNullOrEmpty(MotorcycleType) && !string.IsNullOrEmpty(PlateNumber) && !string.IsNullOrEmpty(Service))
            {
                gps.Id = Guid.NewGuid();
                gps.UserId = userId;
                gps.Macid = macid;
                gps.Phone = Phone;
                gps.Name = Name;
                gps.MotorcycleType = MotorcycleType;
                gps.PlateNumber = PlateNumber;
                gps.Service = Service;
                gps.AppointmentTime = AppointmentTime;
                gps.Isdisposed = disposedStatus.Processing;
                // CreateTime is stamped from the server clock in UTC, not taken from the request.
                gps.CreateTime = Extend.GetTime(DateTime.UtcNow);
                model.Insert(gps);
                var Contnet = new List<object>();
                // The log payload holds just the appointment time and service, and it is stored
                // under the new appointment's id.
                Contnet.Add(new { AppointmentTime, Service });
                sv.DoSaveServiceLogs(gps.Id, userId, Contnet, TableTypeEnum.MaintenanceOnlineLogs);

                // The per-user counter is upserted. An existing row goes from, say, 3 to 4, and a
                // user's first booking creates a row with Maintenance set to 1.
                var existingCount = countModel.Query().FirstOrDefault(row => row.UserId == userId);
                if (existingCount != null)
                {
                    appointmentCount = existingCount;
                    appointmentCount.Maintenance++;
                    countModel.Update(appointmentCount);
                }
                else
                {
                    appointmentCount.Id = Guid.NewGuid();
                    appointmentCount.UserId = userId;
                    appointmentCount.Maintenance = 1;
                    countModel.Insert(appointmentCount);
                }
                // A single commit follows both the appointment insert and the counter change.
                repo.GetUnitOfWork().Commit();
                return Response.Success("BookingSuccess");
            }
            else
            {
                return Response.Fail("Fail", 500);
            }

        }
    }
}
