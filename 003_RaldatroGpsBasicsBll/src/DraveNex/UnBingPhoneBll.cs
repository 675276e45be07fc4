/*
 * Detaches a QR code from a user and hands it back to a parent account. The QR record must belong
 * to loginId. The target is the account in OldParentId, or the user's current parent if that
 * account is not found. The code's owner details are reset and committed, and a MoveQrCodeEvent
 * naming the previous owner is published on the event bus.
 */
using Raldatro.GpsBasicsBll.Events.Datas.QRCodes;
using Raldatro.GpsModel;
using Raldatro.GpsModel.DraveNex;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Data;
using Raldatro.Framework.Infrastructure;
using Raldatro.Framework.Log;
using Raldatro.Framework.ToolKit.Event;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    public class UnBingPhoneBll
    {
        public bool UnBingPhone(Guid loginId, Guid qrCodeId)
        {
            try
            {
                IRepositoryFactory repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                //创建仓库
                IRepository<QRCodeInfo, Guid> qrCodeRep = repFactory.CreateQRCodeInfo();
                IRepository<GpsUserSort, Guid> userSortRep = repFactory.CreateGpsUserSort();
                // If no QR code matches both ids, qRCode is null and the next line throws; the
                // catch turns that into false.
                QRCodeInfo qRCode = qrCodeRep.Query().FirstOrDefault(c => c.UserId == loginId && c.Id == qrCodeId);
                // A null OldParentId becomes Guid.Empty, which then only matches an account stored
                // with an empty id.
                var oldParentId = qRCode.OldParentId != null ? qRCode.OldParentId.Value : Guid.Empty;
                var userSort = userSortRep.Query().FirstOrDefault(c => c.Id == qRCode.UserId);
                if(userSort == null)
                {
                    return false;
                }
                var parent = userSortRep.Query().FirstOrDefault(c => c.Id == oldParentId);
                var copyModel = new GpsUserSort();
                var mapper = new DataMapper(true);
                if(parent == null)
                {
                    var defuParent = userSortRep.Query().FirstOrDefault(c => c.Id == userSort.ParentID);
                    // With neither the old parent nor the current parent found, nothing is changed
                    // and false is returned.
                    if (defuParent == null) return false;
                    mapper.Copy(defuParent, copyModel);
                }
                else
                {
                    mapper.Copy(parent, copyModel);
                }
                var sourceId = qRCode.UserId;
                qRCode.OldParentId = Guid.Empty;
                // copyModel is only read for its Id, which becomes the QR code's new owner.
                qRCode.UserId = copyModel.Id;
                qRCode.ActiveTime = 0;
                qRCode.LinkTel = "";
                qRCode.PlateNumber = "";
                qrCodeRep.Update(qRCode);
                var result = repFactory.GetUnitOfWork().Commit();
                // The event is published even if the commit affected no rows. TargetId is the new
                // owner and SourceId the previous one.
                EventNotice(copyModel.Id, new MoveQrCodeItem() { SourceId = sourceId, QrCodeId = qRCode.QRCodeId });
                return result > 0;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message,ex);
                return false;
            }
        }

        void EventNotice(Guid targetId, MoveQrCodeItem moveQrCodeItem)
        {
            var args = new MoveQrCodeEvent() { TargetId = targetId };
            // Datas is keyed by QRCodeId, so this event carries exactly one item.
            args.Datas[moveQrCodeItem.QrCodeId] = moveQrCodeItem;
            EventBus.Instance.Publish(args);
        }
    }
}
