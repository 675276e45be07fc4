/*
 * Reports the status of QR code records and hands them from the logged-in account to one of its
 * direct child accounts, either as a numbered range or as one record. QueryQRCodeInfo finds a code
 * by number and lets AccountJudgment decide its state. DispenseQRCode checks the range and the
 * target account, gets the login's own codes through MoveList and reassigns those never
 * transferred before. It commits only when state is 1 or no number failed. DispenseQRCodeSingle
 * applies the same checks to one record found by Id. Both dispense paths keep each code's previous
 * owner and, after Commit, call EventNotice, which publishes a MoveQrCodeEvent only if something
 * moved.
 */
using Raldatro.Framework.ToolKit.Event;
using Raldatro.Framework.Log;
using Raldatro.GpsBasicsBll.Events.Datas.QRCodes;
using Raldatro.GpsModel;
using Raldatro.GpsModel.DraveNex;
using Raldatro.LocationService.Dtos;
using ErrEnumDto = Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Dtos.DraveNexDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
namespace Raldatro.GpsBasicsBll.DraveNex
{
    /// <summary>
    /// 查询二维码逻辑层
    /// </summary>
    public class QueryQRCodeBll
    {
        /// <summary>
        /// 通过二维码查询下发账号
        /// </summary>
        /// <param name="qRCodeId"></param>
        /// <returns></returns>
        public QueryQRCodeInfoDto QueryQRCodeInfo(long qRCodeId, Guid signUser)
        {
            var res = new QueryQRCodeInfoDto();
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repoQRCodeInfo = factory.CreateQRCodeInfo();  //获取二维码流水号仓储接口
            // A number with no record gives null, which AccountJudgment reports as 编号错误.
            var querResult = repoQRCodeInfo.Query().Where(c => c.QRCodeId == qRCodeId).FirstOrDefault();
            long activation = 0;
            var status = AccountJudgment(querResult, signUser, out activation);
            // ActivationTime stays 0 unless the code counts as already transferred.
            res.State = (int)status;
            res.ActivationTime = activation;
            return res;
        }

        /// <summary>
        /// 账户判断(以编申报人（上级）为判断依据 )
        /// </summary>
        /// <param name="querResult"></param>
        /// <param name="signUser"></param>
        /// <returns></returns>
        public DispenseEnum AccountJudgment(QRCodeInfo querResult, Guid signUser, out long activation)
        {
            DispenseEnum state = DispenseEnum.未转移;
            activation = 0;
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();

            if (querResult == null)
            {
                return DispenseEnum.编号错误;
            }

            var repoGpsUserSortInfo = factory.CreateGpsUserSort();
            // The code's owning account is loaded by UserId; whether signUser passes
            // IsOwnOrParentId on that account decides between a transfer status and
            // 下发账户不属于登录账户的下级.
            var querResultForUser = repoGpsUserSortInfo.Query().Where(c => c.Id == querResult.UserId).FirstOrDefault();
            if (querResultForUser.IsOwnOrParentId(signUser))
            {
                // A code counts as transferred only when OldParentId holds a non-empty Guid; only
                // then is its ActiveTime reported.
                if (querResult.OldParentId.HasValue && querResult.OldParentId.Value != Guid.Empty)
                {
                    state = DispenseEnum.已转移;
                    activation = querResult.ActiveTime;
                }
                else
                {
                    state = DispenseEnum.未转移;
                }
            }
            else
            {
                state = DispenseEnum.下发账户不属于登录账户的下级;
            }
            return state;
        }

        /// <summary>
        /// 编号下发
        /// </summary>
        /// <param name="bNumber"></param>
        /// <param name="eNumber"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public InfoCheckDto DispenseQRCode(long bNumber, long eNumber, int state, string userName, Guid loginId)
        {
            // The count includes both ends: 1 to 1000 gives 1000 and is allowed, 1 to 1001 gives
            // 1001 and is refused with 点太多. A reversed range gives no numbers and nothing is
            // updated.
            var sum = eNumber - bNumber + 1;
            if (sum > 1000)
                return GroupPackage(DispenseEnum.点太多);

            DispenseEnum resultState = DispenseEnum.下发成功;
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repoQRCodeInfo = factory.CreateQRCodeInfo();  //获取二维码流水号仓储接口
            var repoGpsUserSortInfo = factory.CreateGpsUserSort(); //获取分组对象仓储接口    
            var userInfo = repoGpsUserSortInfo.Query().Where(c => c.username == userName).FirstOrDefault();
            // The target, found by username, must be a direct child whose ParentID equals loginId.
            if (userInfo == null || userInfo.ParentID != loginId)
                return GroupPackage(DispenseEnum.输入账户不在登录账户下);


            if (loginId == userInfo.Id)
                return GroupPackage(DispenseEnum.指定账户不能是登录账户);

            //结果集合
            List<long> failList = new List<long>();
            // Every number in the range is listed, so numbers the login does not own end up in
            // failList.
            HashSet<long> targetSet = new HashSet<long>();
            for (var i = bNumber; i <= eNumber; i++)
                targetSet.Add(i);
            int SuccessCount = 0;
            int WillTransferCount = 0;
            // MoveList returns only codes currently owned by loginId, keyed by QRCodeId.
            var repoQRCodeInfoResultList = MoveList(bNumber, eNumber, loginId);
            var moveQrCodeItems = new Dictionary<long, MoveQrCodeItem>();
            foreach (var QRCodeId in targetSet)
            {
                QRCodeInfo myDateinfo = null;
                if (repoQRCodeInfoResultList.TryGetValue(QRCodeId, out myDateinfo))
                {
                    // A code transferred before is never moved again and is counted as a failure.
                    if (myDateinfo.OldParentId.HasValue && myDateinfo.OldParentId.Value != Guid.Empty)
                    {
                        resultState = DispenseEnum.已转移;
                        failList.Add(myDateinfo.QRCodeId);
                    }
                    else
                    {
                        // The previous owner is recorded before UserId is overwritten; the Update
                        // is only queued until Commit.
                        moveQrCodeItems[myDateinfo.QRCodeId] = new MoveQrCodeItem()
                        {
                            QrCodeId = myDateinfo.QRCodeId,
                            SourceId = myDateinfo.UserId,
                        };
                        myDateinfo.UserId = userInfo.Id;
                        WillTransferCount++;
                        repoQRCodeInfo.Update(myDateinfo);
                    }
                }
                else
                {
                    failList.Add(QRCodeId);
                }
            }

            // state 1 forces a commit even when some numbers failed, so the rest are dispensed;
            // otherwise any failure skips Commit and reports 已转移. For example, range 1 to 5 with 2
            // and 4 not owned and state 0 gives failList [2,4], WillTransferCount 3 and
            // SuccessCount 0.
            if (state == 1 || failList.Count == 0)
            {
                // SuccessCount is whatever Commit returns, and WillTransferCount is reported as 0
                // on this path.
                SuccessCount = factory.GetUnitOfWork().Commit();
                resultState = DispenseEnum.下发成功;
                EventNotice(userInfo.Id, moveQrCodeItems);
            }
            else
            {
                resultState = DispenseEnum.已转移;
            }

            return new InfoCheckDto
            {
                State = (int)resultState,
                WillTransferCount = resultState == DispenseEnum.下发成功 ? 0 : WillTransferCount,
                FailList = failList,
                SuccessCount = SuccessCount
            };
        }

        /// <summary>
        /// 发送事件
        /// </summary>
        /// <param name="sortid"></param>
        /// <param name="moveQrCodeItems"></param>
        private void EventNotice(Guid sortid, Dictionary<long, MoveQrCodeItem> moveQrCodeItems)
        {
            // An empty set publishes nothing, so listeners see no event when no code moved.
            if (moveQrCodeItems.Count == 0)
                return;
            var eventdata = new MoveQrCodeEvent
            {
                TargetId = sortid,
                Datas = moveQrCodeItems,
            };
            EventBus.Instance.Publish(eventdata);
        }

        /// <summary>
        /// 打包组合返回封装值
        /// </summary>
        /// <param name="resultState">状态值</param>
        /// <param name="failList"></param>
        /// <param name="successCount">下发成功数量</param>
        /// <returns></returns>
        private InfoCheckDto GroupPackage(DispenseEnum resultState, List<long> failList = null, int successCount = 0)
        {

            // Used for early refusals: no code was touched, FailList defaults to null and both
            // counts are 0.
            return new InfoCheckDto
            {
                State = (int)resultState,
                WillTransferCount = 0,
                FailList = failList,
                SuccessCount = successCount
            };
        }

        /// <summary>
        /// 下发编号的具体操作
        /// </summary>
        /// <param name="bNumber"></param>
        /// <param name="eNumber"></param>
        /// <param name="loginId"></param>
        /// <returns></returns>
        private Dictionary<long, QRCodeInfo> MoveList(long bNumber, long eNumber, Guid loginId)
        {
            List<QRCodeInfo> info = new List<QRCodeInfo>();
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repoQRCodeInfo = factory.CreateQRCodeInfo();         //获取二维码流水号仓储接口
            // Both branches limit the search to codes owned by loginId, so codes held by other
            // accounts never appear in the dictionary.
            if (bNumber == eNumber)
            {
                info = repoQRCodeInfo.Query().Where(c => c.QRCodeId == bNumber && c.UserId == loginId).ToList();
            }
            else
            {
                info = repoQRCodeInfo.Query().Where(c => c.QRCodeId >= bNumber && c.QRCodeId <= eNumber && c.UserId == loginId).OrderBy(c => c.QRCodeId).ToList();
            }
            // Indexing by QRCodeId lets DispenseQRCode find each number in the range in constant
            // time.
            var qrCodes = new Dictionary<long, QRCodeInfo>();
            foreach (var qRCodeDto in info)
            {
                qrCodes[qRCodeDto.QRCodeId] = qRCodeDto;
            }
            return qrCodes;
        }
        /// <summary>
        /// 单个转移
        /// </summary>
        /// <param name="id">要转移码的id</param>
        /// <param name="userName">下方账号</param>
        /// <param name="loginId">登陆账号</param>
        /// <returns></returns>
        public DispenseSingleDto DispenseQRCodeSingle(Guid id, string userName, Guid loginId)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repoQRCodeInfo = factory.CreateQRCodeInfo();  //获取二维码流水号仓储接口

            var repoGpsUserSortInfo = factory.CreateGpsUserSort(); //获取分组对象仓储接口    
            var userInfo = repoGpsUserSortInfo.Query().Where(c => c.username == userName).FirstOrDefault();
            var oldInfo = repoQRCodeInfo.Query().Where(c => c.Id == id).FirstOrDefault();
            // The checks run in this order: missing account, then missing record, then a target
            // that is not a direct child, then a record not owned by the login, then an earlier
            // transfer.
            if (userInfo == null)
            {
                return new DispenseSingleDto() { State = ErrEnumDto.ErrMessgeDto.账号不存在 };
            }
            if (oldInfo == null)
                return new DispenseSingleDto() { State = ErrEnumDto.ErrMessgeDto.无此二维码信息 };
            if (userInfo.ParentID != loginId)
                return new DispenseSingleDto() { State = ErrEnumDto.ErrMessgeDto.查询的账号不在该账户下 };
            if (oldInfo.UserId != loginId)
                return new DispenseSingleDto() { State = ErrEnumDto.ErrMessgeDto.查询的账号不在该账户下 };

            if (oldInfo.OldParentId.HasValue && oldInfo.OldParentId.Value != Guid.Empty)
                return new DispenseSingleDto() { State = ErrEnumDto.ErrMessgeDto.已转移 };
            var moveQrCodeItems = new Dictionary<long, MoveQrCodeItem>();
            // Holds the single code's previous owner for the event, in the same shape as the range
            // dispense.
            moveQrCodeItems[oldInfo.QRCodeId] = new MoveQrCodeItem()
            {
                QrCodeId = oldInfo.QRCodeId,
                SourceId = oldInfo.UserId,
            };
            oldInfo.UserId = userInfo.Id;
            repoQRCodeInfo.Update(oldInfo);
            var result = factory.GetUnitOfWork().Commit();
            // The event is published after Commit whatever Commit returned; only the response
            // below tells success from 操作失败.
            EventNotice(userInfo.Id, moveQrCodeItems);

            if (result <= 0)
            {
                return new DispenseSingleDto() { State = ErrEnumDto.ErrMessgeDto.操作失败 };
            }
            else
            {
                // The code number is returned as a string alongside 成功.
                return new DispenseSingleDto() { State = ErrEnumDto.ErrMessgeDto.成功, QRCodeId = oldInfo.QRCodeId.ToString(), };
            }
        }
    }
}
