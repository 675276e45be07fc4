/*
 * Activates a QR code for a phone number. The code's current owner becomes the parent of a new
 * user named after that number, and the new user is recharged with the gift amount of the code's
 * model through CLBRechargeServerBll. A per-user configuration is then saved and the code is
 * reassigned to the new user. Rregister returns the new user's Id as a 32-digit hex string. It
 * returns an empty string when the code is missing or bound, when the phone is empty, when the
 * final save writes nothing, or on an exception, with details in the ref error pair.
 * GetRegisrerInfo and GetQRcodeName read back stored user and code values.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.Framework.Log;
using Raldatro.Framework.ToolKit.Event;
using Raldatro.GpsBasicsBll.Events.Datas.QRCodes;
using Raldatro.GpsBasicsBll.Events.Datas.UserSorts;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;
using Raldatro.GpsModel.DraveNex;
using Raldatro.LocationService.Dtos.DraveNexDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    public class CLBregisterSHBll
    {
        /// <summary>
        /// 再次添加时不进行添加的处理
        /// </summary>
        /// <param name="telNumber"></param>
        /// <param name="platename"></param>
        /// <param name="qRcodeId"></param>
        /// <param name="isVerification"></param>
        /// <param name="errorDescribe"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public string Rregister(string telNumber, string platename, Guid qRcodeId, string isVerification, ref string errorDescribe, ref int errorCode)
        {
            try
            {
                IRepositoryFactory repository = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                IRepository<GpsUserSort, Guid> gpsUserSortRepository = repository.CreateGpsUserSort();
                IRepository<QRCodeInfo, Guid> qrCodeRepository = repository.CreateQRCodeInfo();
                var qrcodeInfo = qrCodeRepository.Load(qRcodeId);//传过来的二维码是否存在
                if (qrcodeInfo == null)
                {
                    errorDescribe = "二维码不存在";
                    errorCode = 25;
                    return "";
                }
                // A null or Guid.Empty OldParentId means unbound. Rregister sets OldParentId on
                // success, so reusing the same code is refused with code 26.
                if (qrcodeInfo.OldParentId.HasValue)
                {
                    if (qrcodeInfo.OldParentId.Value != Guid.Empty)
                    {
                        errorDescribe = "二维码已被绑定";
                        errorCode = 26;
                        return "";
                    }
                }
                // The current holder of the code becomes the new user's parent; its Id ends up in
                // OldParentId and as the move event's source.
                var parentSortInfo = gpsUserSortRepository.Load(qrcodeInfo.UserId);
                Guid userId = Guid.Empty;
                // Only the phone number is required here, since AddUser supplies the password
                // itself.
                if (string.IsNullOrEmpty(telNumber))
                {
                    errorDescribe = "用户名或密码不能为空";
                    errorCode = 29;
                    return "";
                }
                // AddUser commits the user first, so the reload by userId below finds the saved
                // record.
                if (AddUser(telNumber, parentSortInfo, ref errorDescribe, ref errorCode, ref userId))
                {
                    var qrcod = repository.CreateQRCodeModels();
                    var qrcodeModel = qrcod.Query().Where(c => c.Id == qrcodeInfo.QRCodeModel).FirstOrDefault();
                    // giftAmont keeps GiftAmount's own type and is 0 when the code's QRCodeModel
                    // value matches no model Id.
                    var giftAmont = qrcodeModel == null ? 0 : qrcodeModel.GiftAmount;
                    // The recharge takes the whole user entity, so the just-committed user is
                    // loaded again by Id.
                    var userinfo = repository.CreateGpsUserSort().Load(userId);
                    CLBRechargeServerBll cLBRechargeServerBll = new CLBRechargeServerBll();
                    // Passes the label "开通" together with the gift amount.
                    cLBRechargeServerBll.RechargeRecord(userinfo, "开通", giftAmont);//充值
                    qrcodeInfo.LinkTel = telNumber;
                    qrcodeInfo.PlateNumber = platename;
                    qrcodeInfo.QRCode = qRcodeId.ToString("n");
                    qrcodeInfo.UserId = userId;
                    // Recording the previous owner here also marks the code as bound for the check
                    // above.
                    qrcodeInfo.OldParentId = parentSortInfo.Id;
                    // The configuration is committed inside this call, before the QR code update
                    // below is committed.
                    AddUserSortConfig(isVerification, userId, telNumber);//添加用户配置
                    qrcodeInfo.ActiveTime = DateTime.UtcNow.GetTime();
                    qrCodeRepository.Update(qrcodeInfo);
                    // The QR code update is committed on its own. The move event goes out only
                    // when at least one row was written. Otherwise the phone and plate are logged
                    // at debug level and an empty string is returned, while the user, recharge and
                    // configuration saved by earlier steps stay in place.
                    if (repository.GetUnitOfWork().Commit() > 0)
                    {
                        EventNotice(userId, new MoveQrCodeItem { QrCodeId = qrcodeInfo.QRCodeId, SourceId = parentSortInfo.Id });
                    }
                    else
                    {
                        Logger.DebugFormat("提交二维码数据保存出错，请知悉！手机号码：{0} 车牌号：{1}", telNumber, platename);
                        return "";
                    }
                }
                // This line is also reached when AddUser returns false. For an existing phone
                // number AddUser sets code 11 and leaves userId at Guid.Empty, so the result is 32
                // zeros.
                return userId.ToString("n");
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                return "";
            }
        }
        /// <summary>
        /// Publishes a MoveQrCodeEvent to the new owner with its Datas map keyed by the code's
        /// QRCodeId.
        /// </summary>
        private static void EventNotice(Guid targetId, MoveQrCodeItem moveItem)
        {
            var evtData = new MoveQrCodeEvent();
            evtData.TargetId = targetId;
            evtData.Datas[moveItem.QrCodeId] = moveItem;
            EventBus.Instance.Publish(evtData);
        }

        /// <summary>
        /// 添加用户配置
        /// </summary>
        /// <param name="isVerification"></param>
        /// <param name="userId"></param>
        /// <param name="phoneNumber"></param>
        public void AddUserSortConfig(string isVerification, Guid userId, string phoneNumber)
        {
            IRepositoryFactory repository = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepositoryLoad<GpsUserSortConfig, Guid> gpsUserSortConfigRepository = repository.CreateGpsUserSortConfig();
            GpsUserSortConfigBll gpsUserSortConfigBll = new GpsUserSortConfigBll();
            GpsUserSortConfig userSortConfig = gpsUserSortConfigBll.LoadOrAdd(userId);//查询是否存在用户配置，如果没有配置则创建
            // Only the exact string "1" turns phone verification on; any other value, including
            // null, turns it off.
            userSortConfig.IsVerifyPhone = isVerification == "1" ? true : false;
            userSortConfig.IsMessage = false;
            userSortConfig.IsOpenPhone = true;
            userSortConfig.PhoneNumber = phoneNumber;
            gpsUserSortConfigRepository.Update(userSortConfig);
            repository.GetUnitOfWork().Commit();
        }

        /// <summary>
        /// 添加用户
        /// </summary>
        /// <param name="telNumber">电话号码</param>
        /// <param name="parentUserSort">当前登陆用户的分组</param>
        /// <param name="errorDescribe">错误描述</param>
        /// <param name="errorCode">错误码</param>
        /// <param name="newUserSortId">返回的新分组ID</param>
        /// <returns></returns>
        public bool AddUser(string telNumber, GpsUserSort parentUserSort, ref string errorDescribe, ref int errorCode, ref Guid newUserSortId)
        {
            IRepositoryFactory repository = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUserSort, Guid> gpsUserSortRepository = repository.CreateGpsUserSort();
            // The phone number is the username, and an exact match on an existing user rejects the
            // registration with code 11.
            var sortInfo = gpsUserSortRepository.Query().FirstOrDefault(c => c.username == telNumber);
            if (sortInfo != null)
            {
                errorDescribe = "用户已存在";
                errorCode = 11;
                return false;
            }
            else
            {
                GpsUserSort gpsUserSort = new GpsUserSort();
                gpsUserSort.username = telNumber;
                gpsUserSort.password = "123456";
                gpsUserSort.grade = 8;
                gpsUserSort.deptname = telNumber;
                gpsUserSort.ParentNode = false;
                gpsUserSort.ParentID = parentUserSort.Id;
                // The path is the parent's path followed by the parent, and depth is one more. For
                // example, parent C with path [A, B] and depth 2 gives path [A, B, C] and depth 3.
                gpsUserSort.ParentPath.AddRange(parentUserSort.ParentPath);
                gpsUserSort.ParentPath.Add(parentUserSort.Id);
                gpsUserSort.deepth = parentUserSort.deepth + 1;
                gpsUserSortRepository.Insert(gpsUserSort);
                // The Id is handed back before the commit, so the caller has it even when the
                // commit reports zero rows.
                newUserSortId = gpsUserSort.Id;
                int result = repository.GetUnitOfWork().Commit();
                // Published whatever the commit returned, naming the new user and its parent.
                EventBus.Instance.Publish(new AddGpsUserSortEvent { AddId = gpsUserSort.Id, TargetId = parentUserSort.Id });
                return result > 0;
            }
        }

        /// <summary>
        /// 获得用户Id，编号，单位名称
        /// </summary>
        /// <param name="sortId">分组id</param>
        /// <returns></returns>
        public GetRegisrerInfoDto GetRegisrerInfo(Guid sortId)
        {
            IRepositoryFactory repository = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUserSort, Guid> gpsUserSortRepository = repository.CreateGpsUserSort();
            var sortInfo = gpsUserSortRepository.Load(sortId);
            // Both values come straight from the stored user. For users created by AddUser here,
            // deptname and username are both the phone number, so UnitName and TelNumber match.
            return new GetRegisrerInfoDto()
            {
                UnitName = sortInfo.deptname,
                TelNumber = sortInfo.username,
            };
        }

        /// <summary>
        /// 获得二维码名称
        /// </summary>
        /// <param name="qRcodeId"></param>
        /// <returns></returns>
        public string GetQRcodeName(Guid qRcodeId)
        {
            IRepositoryFactory repository = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<QRCodeInfo, Guid> qrCodeRepository = repository.CreateQRCodeInfo();
            var qrcodeInfo = qrCodeRepository.Load(qRcodeId);//传过来的二维码
            // Returns the code's QRCodeModel value, the same value Rregister matches against model
            // Ids to find the gift amount.
            return qrcodeInfo.QRCodeModel;
        }
    }
}
