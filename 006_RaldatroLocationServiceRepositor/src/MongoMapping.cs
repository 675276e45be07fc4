/*
 * Registers the bulk of the user-facing entity types with one Mongo-backed context: user and
 * bracelet profiles, vehicle service bookings and their process logs, advertising, templates,
 * information records, app versions and login logs. Each type is keyed by its Id, mostly a Guid,
 * and most also declare an index on UserId so records can be fetched per user. SetUnique appears
 * only on User.AccountId, Baby.Macid and AppLevel.ApplyId; every other field is indexed without
 * it.
 */
using System;
using System.Linq.Expressions;
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Advertisings;
using Raldatro.GpsModel.CarScreen;
using Raldatro.GpsModel.Informations;
using Raldatro.GpsModel.User;
using Raldatro.GpsModel.User4s;
using Raldatro.GpsModel.VerifyMessage;
using Raldatro.GpsModel.GuanAibao;
namespace Raldatro.LocationService.Repositories
{
    class MongoMapping : MongoContext
    {
        public MongoMapping()
        {
            this.Add<BraceletUserInfo, Guid>(row => row.Id)
                .SetIndex(row => row.UserId);

            // AccountId is declared unique through SetUnique, tying each account value to a single
            // User document.
            this.Add<User, Guid>(row => row.Id)
                .SetUnique(row => row.AccountId);

            // Baby records are indexed by their owning UserId for per-user lookups, while Macid is
            // declared unique, so one device id cannot be shared by two Baby records.
            this.Add<Baby, Guid>(row => row.Id)
               .SetIndex(row => row.UserId)
               .SetUnique(row => row.Macid);

            // These types get only their key mapping and no secondary index; DriverInfo uses a
            // string key, the rest Guid.
            this.Add<DriverInfo, string>(row => row.Id);
            this.Add<WorkType, Guid>(row => row.Id);
            this.Add<CarType, Guid>(row => row.Id);
            this.Add<WorkInfo_His, Guid>(row => row.Id);
            // The vehicle service booking types from here on each carry a UserId index so a user's
            // bookings can be listed.
            this.Add<ChangeCar, Guid>(row => row.Id)
                .SetIndex(row => row.UserId);
            this.Add<Maintenance, Guid>(row => row.Id)
                .SetIndex(row => row.UserId);
            this.Add<NotesOnline, Guid>(row => row.Id)
                .SetIndex(row => row.UserId);
            this.Add<VisitMaintenance, Guid>(row => row.Id)
                .SetIndex(row => row.UserId);
            this.Add<AnnualBookingOnline, Guid>(row => row.Id)
                .SetIndex(row => row.UserId);
            this.Add<InsuranceBookingOline, Guid>(row => row.Id)
                .SetIndex(row => row.UserId);
            this.Add<Information, Guid>(row => row.Id);

            this.Add<ServiceOnlineLog, Guid>(row => row.Id)
                .SetIndex(row => row.Id);

            //广告
            this.Add<PictureAdvertisement, Guid>(row => row.Id)
                .SetIndex(row => row.ExamineId)
                .SetIndex(row => row.UploadUserId);

            //以下对应用户表中审批的Guid值
            this.Add<AnnualAuditProcessLogging, Guid>(row => row.Id)
                .SetIndex(row => row.UserId);
            // The process logging types pair by name with the booking types registered above and
            // carry the same UserId index.
            this.Add<ChangeCarProcessLogging, Guid>(row => row.Id)
                .SetIndex(row => row.UserId);
            this.Add<InsuranceBookingProcessLogging, Guid>(row => row.Id)
                .SetIndex(row => row.UserId);
            this.Add<MaintenanceProcessLogging, Guid>(row => row.Id)
                .SetIndex(row => row.UserId);
            this.Add<NotesOnlineProcessLogging, Guid>(row => row.Id)
                .SetIndex(row => row.UserId);
            this.Add<VisitMaintenanceProcessLogging, Guid>(row => row.Id)
                .SetIndex(row => row.UserId);


            // Templates are indexed by uploader, in the same way as the UploadUserId index on
            // PictureAdvertisement.
            this.Add<Template, Guid>(row => row.Id)
                .SetIndex(row => row.UploadUserId);


            //服务电话
            this.Add<ServicePhone, Guid>(row => row.Id)
                .SetIndex(row => row.UserId);

            //预约人数
            this.Add<AppointmentCount, Guid>(row => row.Id)
                .SetIndex(row => row.UserId);

            //申请救援
            this.Add<SeekHelpRecord, Guid>(row => row.Id)
                .SetIndex(row => row.UserId);

            //资讯:对应关系表
            this.Add<InformationsRecord, Guid>(row => row.Id)
                .SetIndex(row => row.UserId)
                .SetIndex(row => row.Addtime);

            //App版本管理
            this.Add<APP_Version_Manager, Guid>(row => row.Id)
                .SetIndex(row => row.AppName)
                .SetIndex(row => row.Platform);

            // Login logs are indexed by AddTime and UserId, supporting per-user history and
            // time-based queries.
            this.Add<UserLoginLog, Guid>(row => row.Id)
                .SetIndex(row => row.AddTime)
                .SetIndex(row => row.Id)
                .SetIndex(row => row.UserId);

            // AppLevel declares ApplyId unique through SetUnique and adds an index on SortId.
            this.Add<AppLevel, Guid>(row => row.Id)
                .SetUnique(row => row.ApplyId)
                .SetIndex(row => row.Id)
                .SetIndex(row => row.SortId);
            // AdvertisingManage is registered with its key only, separate from
            // PictureAdvertisement and its ExamineId and UploadUserId indexes.
            this.Add<AdvertisingManage, Guid>(row => row.Id);
        }
    }
}
