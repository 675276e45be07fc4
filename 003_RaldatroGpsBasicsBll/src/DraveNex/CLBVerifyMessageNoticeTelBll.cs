using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    /// <summary>
    /// 更换通知电话
    /// </summary>
    public class CLBVerifyMessageNoticeTelBll
    {
        /// <summary>
        /// 验证码校验通过后，把用户所有二维码的联系电话换成该号码并标记为已验证
        /// </summary>
        public bool CLBVerifyMessageNoticeTel(Guid loginId, string telNumber)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var qrCodeRep = repositoryFactory.CreateQRCodeInfo();
            var codes = qrCodeRep.Query().Where(row => row.UserId == loginId).ToList();
            if (codes.Count == 0)
                return false;
            foreach (var code in codes)
            {
                code.LinkTel = telNumber;
                code.IsVerifyPhone = true;
                qrCodeRep.Update(code);
            }
            return repositoryFactory.GetUnitOfWork().Commit() > 0;
        }
    }
}
