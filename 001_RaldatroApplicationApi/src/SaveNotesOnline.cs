/*
 * Saves an online message that a vehicle owner leaves for the logged-in user, then keeps a
 * per-user tally of such messages. HandleRequest reads the owner's details and the message from
 * the request parameters, validates them, and inserts a NotesOnline row. It writes a service log
 * entry keyed by the new note's Id, then increments or creates the user's AppointmentCount row.
 * The note and the counter change are committed together through one unit-of-work call.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;
using Raldatro.GpsModel.User4s;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.Application.Api
{
    [VerifyAuth(true)]
    public class SaveNotesOnline : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SaveNotesOnline; }
        }
        protected override object HandleRequest()
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
             IRepository<NotesOnline, Guid> notesOnlineRepository = repositoryFactory.CreateNotesOnline();
             IRepository<AppointmentCount, Guid> appointmentCountRepository = repositoryFactory.CreateAppointmentCount();
             SaveServiceLogs SaveServiceLog = new SaveServiceLogs();

             NotesOnline notesOnline = new NotesOnline();
             AppointmentCount appointmentCount = new AppointmentCount();

             // The session user id is both the owner of the note and the key used to find this
             // user's counter row.
             Guid userId = LogingSession.id;
             string Macid = GetParameters("Macid");//设备号
             string Name = GetParameters("Name");//车主姓名
             string Phone = GetParameters("Phone");//车主电话
             string PlateNumber = GetParameters("PlateNumber");//车牌号   
             string Notes = GetParameters("Notes");//留言
             // The timestamp is taken once in UTC, before validation, and is only used if the note
             // is actually saved.
             long CreateTime = DateTime.UtcNow.GetTime();

             // Name, Phone and PlateNumber are required, but Macid is not checked, so the device
             // number may be saved empty.
             if (!string.IsNullOrEmpty(Name) && !string.IsNullOrEmpty(Phone) && !string.IsNullOrEmpty(PlateNumber))
             {
                 #region 信息录入
                 // An empty message fails with the same "Fail"/500 response as a missing owner
                 // field, so the caller cannot tell which input was rejected.
                 if (!string.IsNullOrEmpty(Notes))
                 {

                     notesOnline.Id = Guid.NewGuid();
                     notesOnline.UserId = userId;
                     notesOnline.Macid = Macid;
                     notesOnline.Name = Name;
                     notesOnline.Phone = Phone;
                     notesOnline.PlateNumber = PlateNumber;
                     notesOnline.Notes = Notes;
                     // Every new note starts in the Undealed state; other states are set
                     // elsewhere.
                     notesOnline.Isdisposed = disposedStatus.Undealed; //处理状态:    0:未处理，1:已处理。2:已过期。3:作废
                     notesOnline.CreateTime = CreateTime;


                     notesOnlineRepository.Insert(notesOnline);

                     #region 保存日志记录

                     List<object> logList = new List<object>();
                     logList.Add(new
                     {
                         Notes = Notes
                     });
                     // The log records only the message text, tied to the note Id and user and
                     // tagged as a guest book entry.
                     SaveServiceLog.DoSaveServiceLogs(notesOnline.Id, userId, logList, TableTypeEnum.GuestBook);
                     #endregion

                     // At most one counter row per user is used: if one exists its NotesOnline
                     // count goes up by one (4 becomes 5), otherwise a new row starts at 1. If a
                     // user had duplicate rows, only the first one found would be updated.
                     AppointmentCount existingCount = appointmentCountRepository.Query().Where(row => row.UserId == userId).FirstOrDefault();
                     if (existingCount != null)
                     {
                         appointmentCount = existingCount;
                         appointmentCount.NotesOnline++;
                         appointmentCountRepository.Update(appointmentCount);
                     }
                     else
                     {
                         appointmentCount.Id = Guid.NewGuid();
                         appointmentCount.UserId = userId;
                         appointmentCount.NotesOnline = 1;
                         appointmentCountRepository.Insert(appointmentCount);
                     }

                     // Both the note insert and the counter insert or update are committed by this
                     // single call, so one cannot be saved without the other.
                     repositoryFactory.GetUnitOfWork().Commit(); 
                 #endregion 
                     return Response.Success("GuestBookSuccess");
                 }
                 else
                 {
                     return Response.Fail("Fail", 500);
                 } 
             }
             else
             {
                 return Response.Fail("Fail", 500);
             }
        }
       
    }
}
