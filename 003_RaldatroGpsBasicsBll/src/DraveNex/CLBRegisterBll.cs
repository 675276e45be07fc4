/*
 * Registers a new user by binding a QR code: the user who currently owns the code becomes the new
 * user's parent, and the new user is credited with the gift amount of the code's model. A per-user
 * configuration is then written and the code is reassigned to the new user. CLBRegister runs this
 * sequence, and the other public methods each perform one step with their own repository factory.
 * AddUser, AddUserSortConfig and MoveQRCode each commit their own unit of work, so the steps are
 * saved one after another rather than together. Failures come back as false plus the ref
 * errorInfo/errorCode pair, and any exception is logged and also becomes false.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.Framework.Log;
using Raldatro.Framework.ToolKit.Event;
using Raldatro.GpsBasicsBll.CoinSyatems;
using Raldatro.GpsBasicsBll.Events.Datas.QRCodes;
using Raldatro.GpsBasicsBll.Events.Datas.UserSorts;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;
using Raldatro.GpsModel.DraveNex;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    public class CLBRegisterBll
    {
        /// <summary>
        /// 注册车乐帮用户
        /// </summary>
        /// <param name="reg_phone"></param>
        /// <param name="reg_number"></param>
        /// <param name="reg_pass"></param>
        /// <param name="reg_id"></param>
        /// <param name="errorInfo"></param>
        /// <param name="errorCode"></param>
        /// <param name="isVerification"></param>
        /// <returns></returns>
        public bool CLBRegister(string reg_phone, string reg_number, string reg_pass, Guid reg_id, ref string errorInfo, ref int errorCode, string isVerification)
        {
            try
            {
                IRepositoryFactory repository = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                IRepository<GpsUserSort, Guid> gpsUserSortRepository = repository.CreateGpsUserSort();
                IRepository<QRCodeInfo, Guid> qrCodeRepository = repository.CreateQRCodeInfo();
                var qrcodeInfo = qrCodeRepository.Load(reg_id);//传过来的二维码是否存在
                if (qrcodeInfo == null)
                {
                    errorInfo = "二维码不存在";
                    errorCode = 25;
                    return false;
                }
                // A code counts as unbound when OldParentId is null or Guid.Empty. Any other value
                // means an earlier registration already bound it, because this method sets
                // OldParentId below, so a second registration with the same code is refused with
                // code 26.
                if (qrcodeInfo.OldParentId.HasValue)
                {
                    if (qrcodeInfo.OldParentId.Value != Guid.Empty)
                    {
                        errorInfo = "二维码已被绑定";
                        errorCode = 26;
                        return false;
                    }
                }
                // The user currently holding the QR code becomes the parent of the new account;
                // its Id is later stored in OldParentId and sent as the move event's source.
                var parentSortInfo = gpsUserSortRepository.Load(qrcodeInfo.UserId);
                Guid userId = Guid.Empty;
                // This check runs only after the QR code checks, so a missing or bound code is
                // reported before empty credentials.
                if (string.IsNullOrEmpty(reg_phone) || string.IsNullOrEmpty(reg_pass))
                {
                    errorInfo = "用户名或密码不能为空";
                    errorCode = 29;
                    return false;
                }
                // AddUser commits the new user before anything below runs, so userId names a saved
                // record when the recharge and configuration steps use it. For a duplicate
                // username, AddUser sets code 11 and none of the steps below happen.
                if (AddUser(reg_phone, reg_pass, parentSortInfo, ref errorInfo, ref errorCode, ref userId))
                {
                    var qrcod = repository.CreateQRCodeModels();
                    // QRCodeModel on the code is matched against model Ids. With no match the gift
                    // is 0; otherwise GiftAmount is cast to uint, so a model with GiftAmount 50
                    // credits 50.
                    var gifAmont = qrcod.Query().Where(c => c.Id == qrcodeInfo.QRCodeModel).FirstOrDefault();
                    uint GifAmost = gifAmont == null ? 0 : (uint)gifAmont.GiftAmount;
                    Recharge(userId, GifAmost);
                    qrcodeInfo.LinkTel = reg_phone;
                    qrcodeInfo.PlateNumber = reg_number;
                    // Stored in the "n" format: 32 hex digits with no hyphens.
                    qrcodeInfo.QRCode = reg_id.ToString("n");
                    // Ownership moves from the parent to the new user, and the previous owner is
                    // kept in OldParentId, which also marks the code as bound for the check above.
                    qrcodeInfo.UserId = userId;
                    qrcodeInfo.OldParentId = parentSortInfo.Id;
                    AddUserSortConfig(isVerification, userId, reg_phone);//添加用户配置
                    qrcodeInfo.ActiveTime = DateTime.UtcNow.GetTime();
                    // The QR code changes are persisted only here. The move event below is
                    // published whether or not this commit succeeded, and the method's result is
                    // this commit's result.
                    bool result = MoveQRCode(qrcodeInfo, ref errorInfo, ref errorCode);
                    EventNotice(userId, new MoveQrCodeItem { QrCodeId = qrcodeInfo.QRCodeId, SourceId = parentSortInfo.Id });
                    return result;
                }
                return false;

            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                return false;
            }
        }
        /// <summary>
        /// Publishes a MoveQrCodeEvent addressed to the new owner, with its Datas map keyed by the
        /// moved code's QRCodeId.
        /// </summary>
        private static void EventNotice(Guid targetId, MoveQrCodeItem moveItem)
        {
            var evtData = new MoveQrCodeEvent();
            evtData.TargetId = targetId;
            evtData.Datas[moveItem.QrCodeId] = moveItem;
            EventBus.Instance.Publish(evtData);
        }

        /// <summary>
        /// 调用激活码的方法
        /// </summary>
        /// <param name="qRCodeInfo"></param>
        /// <param name="errorInfo"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public bool MoveQRCode(QRCodeInfo qRCodeInfo, ref string errorInfo, ref int errorCode)
        {
            IRepositoryFactory repository = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<QRCodeInfo, Guid> qrCodeRepository = repository.CreateQRCodeInfo();
            qrCodeRepository.Update(qRCodeInfo);
            // True only when the commit reports at least one affected row; errorInfo and errorCode
            // are not touched here.
            return repository.GetUnitOfWork().Commit() > 0;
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
            // Only the exact string "1" enables phone verification; "true", "0", null or any other
            // value leave it off.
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
        /// <param name="userName">电话号码</param>
        /// <param name="passWord">密码</param>
        /// <param name="userId">用户ID</param>
        /// <returns></returns>
        public bool AddUser(string userName, string passWord, GpsUserSort parentUserSort, ref string errorInfo, ref int errorCode, ref Guid userId)
        {
            IRepositoryFactory repository = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUserSort, Guid> gpsUserSortRepository = repository.CreateGpsUserSort();
            // Uniqueness is checked by exact match on username, and the phone number passed in is
            // used as the username.
            var sortInfo = gpsUserSortRepository.Query().FirstOrDefault(c => c.username == userName);
            if (sortInfo != null)
            {
                errorInfo = "用户已存在";
                errorCode = 11;
                return false;
            }
            else
            {
                GpsUserSort gpsUserSort = new GpsUserSort();
                gpsUserSort.username = userName;
                gpsUserSort.password = passWord;
                gpsUserSort.grade = 8;
                gpsUserSort.deptname = userName;
                gpsUserSort.ParentNode = false;
                gpsUserSort.ParentID = parentUserSort.Id;
                // The child's ParentPath is the parent's path plus the parent itself, and its
                // depth is one more. For example, a parent with Id C, path [A, B] and depth 2
                // yields path [A, B, C] and depth 3.
                gpsUserSort.ParentPath.AddRange(parentUserSort.ParentPath);
                gpsUserSort.ParentPath.Add(parentUserSort.Id);
                gpsUserSort.deepth = parentUserSort.deepth + 1;
                gpsUserSortRepository.Insert(gpsUserSort);
                // userId is assigned before the commit, so the caller receives the new Id even if
                // the commit then reports zero rows.
                userId = gpsUserSort.Id;
                int result = repository.GetUnitOfWork().Commit();
                // Published regardless of the commit result, naming the new user and its parent.
                EventBus.Instance.Publish(new AddGpsUserSortEvent { AddId = gpsUserSort.Id, TargetId = parentUserSort.Id });
                return result > 0;
            }
        }

        /// <summary>
        /// 充值分钟数
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <param name="money">充值的钱</param>
        public void Recharge(Guid userId, uint money)
        {
            CoinSystem gpsUserCoinRecordBll = new CoinSystem();
            // The credit is recorded with a freshly generated "n"-format GUID and the label "赠".
            // The returned string is not inspected, so registration continues whatever it holds.
            string result = gpsUserCoinRecordBll.Recharge(userId, money, Guid.NewGuid().ToString("n"), "赠");
        }
    }

}
