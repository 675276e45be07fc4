/*
 * Binds an existing QR code record to the logged-in account and stores a vehicle plate and a
 * contact phone on it. The code's previous owner is kept in OldParentId. A non-empty OldParentId
 * also marks the code as bound, so a second binding is refused with code 26.
 */
using Raldatro.Framework.Log;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;
using Raldatro.Framework.Infrastructure;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    public class BindingQRcodeBll
    {

        public bool BindingQRcode(Guid loginId, Guid id, string plateNumber, string linkTel, ref string errorInfo, ref int errorCode)
        {
            try
            {
                var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var userRe = repFactory.CreateGpsUserSort();
                var re = repFactory.CreateQRCodeInfo();
                // The record is looked up by its Guid Id, not by QRCodeId.
                var data = re.Query().FirstOrDefault(c => c.Id == id);
                if (data.OldParentId.HasValue)
                {
                    if (data.OldParentId.Value != Guid.Empty)
                    {
                        errorInfo = "二维码已被绑定";
                        errorCode = 26;
                        return false;
                    }
                }

                // The previous owner is loaded before UserId is overwritten, and that owner's Id
                // becomes OldParentId.
                var sort = userRe.Load(data.UserId);
                data.ActiveTime = DateTime.UtcNow.GetTime();
                data.UserId = loginId;
                data.PlateNumber = plateNumber;
                data.LinkTel = linkTel;
                data.OldParentId = sort.Id; //重新指定所属商户 游离二维码激活 2015-11-18
                re.Update(data);
                Logger.DebugFormat("已有账号，绑定二维码[{0}]",data.ToJson());
                return repFactory.GetUnitOfWork().Commit() > 0;
            }
            catch (Exception ex)
            {
                // Any failure is logged, its message is copied into errorInfo, and false is
                // returned; errorCode keeps its incoming value.
                Logger.Error(ex.Message, ex);
                errorInfo = ex.Message;
                return false;
            }
        }
    }
}
