/*
 * Books a visit-maintenance appointment with a Site for the session user. It follows the same path
 * as the plain maintenance booking: check the fields, insert a VisitMaintenance row marked
 * Processing, then log the time, service and site. It then increments the user's VisitMaintenance
 * counter and commits once.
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
    public class SaveVisitMaintenance : ResponseOutput
    {
        #region 属性
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.SaveVisitMaintenance;
            }
        }
        #endregion
        protected override object HandleRequest()
        {
            IRepositoryFactory repo = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var model = repo.CreateVisitMaintenance();
            var countModel = repo.CreateAppointmentCount();
            VisitMaintenance gps = new VisitMaintenance();
            SaveServiceLogs sv = new SaveServiceLogs();
            AppointmentCount appointmentCount = new AppointmentCount();
            Guid login_id = LogingSession.id;

            string macid = GetParameters("Macid");
            string Name = GetParameters("Name");
            string Phone = GetParameters("Phone");
            string MotorcycleType = GetParameters("MotorcycleType");
            string PlateNumber = GetParameters("PlateNumber");
            string Service = GetParameters("Service");
            // An empty AppointmentTime becomes 0, which the check below rejects with Fail, while
            // non-numeric text makes long.Parse throw instead.
            long AppointmentTime = string.IsNullOrEmpty(GetParameters("AppointmentTime")) ? 0 : long.Parse(GetParameters("AppointmentTime"));
            string Site = GetParameters("Site");
            // The timestamp is taken before validation but is used only if the record is created.
            long CreateTime = Extend.GetTime(DateTime.UtcNow);
            // Unlike the plain maintenance booking, Site is required here and an appointment time
            // of 0 is refused, though Macid may still be empty.
            if (!string.IsNullOrEmpty(Name) && !string.IsNullOrEmpty(Phone) && !string.IsNullOrEmpty(MotorcycleType) && !string.IsNullOrEmpty(PlateNumber) && !string.IsNullOrEmpty(Service) && !string.IsNullOrEmpty(Site) && AppointmentTime != 0)
            {
                gps.Id = Guid.NewGuid();
                gps.Macid = macid;
                gps.UserId = login_id;
                gps.Name = Name;
                gps.Phone = Phone;
                gps.MotorcycleType = MotorcycleType;
                gps.PlateNumber = PlateNumber;
                gps.Service = Service;
                gps.AppointmentTime = AppointmentTime;
                gps.Site = Site;
                gps.Isdisposed = disposedStatus.Processing;
                gps.CreateTime = CreateTime;
                model.Insert(gps);
                var Contnet = new List<object>();

                // Site is added to the log payload next to the time and service.
                Contnet.Add(new { AppointmentTime, Service, Site });
                sv.DoSaveServiceLogs(gps.Id, login_id, Contnet, TableTypeEnum.VisitMaintenanceOnlineLogs);
                // The same per-user count row also holds the Maintenance counter, and only
                // VisitMaintenance changes here. A row with Maintenance 2 and VisitMaintenance 0
                // ends at 2 and 1, and a new row sets only VisitMaintenance to 1.
                var existingCount = countModel.Query().FirstOrDefault(row => row.UserId == login_id);
                if (existingCount != null)
                {
                    appointmentCount = existingCount;
                    appointmentCount.VisitMaintenance++;
                    countModel.Update(appointmentCount);
                }
                else
                {
                    appointmentCount.Id = Guid.NewGuid();
                    appointmentCount.UserId = login_id;
                    appointmentCount.VisitMaintenance = 1;
                    countModel.Insert(appointmentCount);
                }
                // One commit follows the appointment insert and the counter write.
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
