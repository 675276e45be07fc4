/*
 * Moves a batch of QR code records, picked by QRCodeId, to a target account and reports which
 * codes moved and which were refused. It first checks that the login may act on the target
 * account. It then loads the codes and the accounts that own them in two queries and sorts each
 * code into the `result` list (moved) or the `interance` list (refused). All updates are committed
 * in one unit of work, and then a MoveQrCodeEvent is published listing each moved code with its
 * previous owner.
 */
using Raldatro.Framework.Log;
using Raldatro.GpsBasicsBll.Events.Datas.QRCodes;
using Raldatro.GpsModel;
using Raldatro.GpsModel.DraveNex;
using Raldatro.LocationService.Dtos.DraveNexDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Framework.ToolKit.Event;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    public class MoveQRCodeBll
    {
        /// <summary>
        /// 二维码批量转移
        /// </summary>
        /// <param name="erqRCodeHash"></param>
        /// <param name="targetId"></param>
        /// <param name="loginId"></param>
        /// <returns></returns>
        public MoveQRCodeDto MoveQRCode(HashSet<long> erqRCodeHash, Guid targetId, Guid loginId)
        {
            // Any exception thrown inside, including from repository calls or Commit, is logged
            // and turned into Errorcod 500 with success false.
            try
            {
                IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var repoQRCodeInfo = factory.CreateQRCodeInfo();         //获取二维码流水号仓储接口
                var repoGpsUserSortInfo = factory.CreateGpsUserSort();   //获取分组对象仓储接口    
                var targetUserInfo = repoGpsUserSortInfo.Load(targetId);
                // If the login fails IsOwnOrParentId on the target account, the method returns 609
                // before any record is read or changed.
                if (!targetUserInfo.IsOwnOrParentId(loginId))
                {
                    return new MoveQRCodeDto() { Errorcod = 609, success = false };
                }
                var moveQrCodeDtoResult = new MoveQRCodeDto();
                moveQrCodeDtoResult.success = true;
                moveQrCodeDtoResult.Errorcod = 200;
                // Ids in erqRCodeHash that match no stored record appear in neither result nor
                // interance.
                var qrCodes = repoQRCodeInfo.Query().Where(o => erqRCodeHash.Contains(o.QRCodeId)).ToList();
                var userIds = new HashSet<Guid>();
                // Collects each distinct owner id once, so every owning account is fetched by the
                // single batch Load below.
                foreach (var qrCode in qrCodes)
                {
                    if (userIds.Contains(qrCode.UserId))
                    { continue; }
                    else
                    {
                        userIds.Add(qrCode.UserId);
                    }
                }
                var userSortDict = repoGpsUserSortInfo.Load(userIds.ToArray());
                var userSortInfos = new Dictionary<Guid, GpsUserSort>();
                foreach (var item in userSortDict)
                {
                    userSortInfos[item.Id] = item;
                }
                // Keyed by QRCodeId and sent in the event so listeners know each code's previous
                // owner.
                var moveQrCodeItems = new Dictionary<long, MoveQrCodeItem>();
                foreach (var qrCode in qrCodes)
                {
                    if (qrCode == null)
                    { continue; }
                    GpsUserSort gpsUserSort;
                    // A code whose owner account was not returned by the batch load is refused
                    // rather than moved.
                    if (!userSortInfos.TryGetValue(qrCode.UserId, out gpsUserSort))
                    {
                        moveQrCodeDtoResult.interance.Add(new NumberDto() { Number = qrCode.QRCodeId }); continue;
                    }
                    if (!gpsUserSort.IsOwnOrParentId(loginId))
                    {
                        moveQrCodeDtoResult.interance.Add(new NumberDto() { Number = qrCode.QRCodeId }); continue;
                    }
                    // A code already owned by the target is refused, so it is never "moved" to
                    // itself. For example, codes {1,2,3} where 1 belongs to the target, 2 to an
                    // unloaded account and 3 to a child of the login give interance [1,2], result
                    // [3] and num 1.
                    if (qrCode.UserId == targetId)
                    {
                        moveQrCodeDtoResult.interance.Add(new NumberDto() { Number = qrCode.QRCodeId }); continue;
                    }
                    moveQrCodeDtoResult.result.Add(new NumberDto() { Number = qrCode.QRCodeId });
                    // The source owner must be captured before UserId is overwritten on the next
                    // line.
                    moveQrCodeItems[qrCode.QRCodeId] = new MoveQrCodeItem() { QrCodeId = qrCode.QRCodeId, SourceId = qrCode.UserId, };
                    qrCode.UserId = targetId;
                    repoQRCodeInfo.Update(qrCode);
                }
                moveQrCodeDtoResult.num = moveQrCodeDtoResult.result.Count;
                // Commit runs once after all updates, and the event is published only after it
                // succeeds; if Commit throws, the catch returns 500 and no event is sent.
                factory.GetUnitOfWork().Commit();
                // This EventNotice has no empty check, so an event is published even when no code
                // moved.
                EventNotice(targetId, moveQrCodeItems);

                return moveQrCodeDtoResult;
            }
            catch (Exception e)
            {
                Logger.ErrorFormat("通过二维码流水号批量转移二维码出错：{0}", e.ToString());
                return new MoveQRCodeDto() { Errorcod = 500, success = false };
            }


        }

        private void EventNotice(Guid userid, Dictionary<long, MoveQrCodeItem> qrCodes)
        {
            var data = new MoveQrCodeEvent()
            {
                TargetId = userid,
                Datas = qrCodes
            };
            EventBus.Instance.Publish(data);
        }
    }
}
