/*
 * Resets the password of the account whose username equals the given phone. IsSupport first checks
 * that the account exists. Failures are reported through the ref errorInfo and errorCode
 * parameters, while the bool result tells whether anything was saved.
 */
using Raldatro.Framework.Log;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos;
using ErrEnumDto = Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;
namespace Raldatro.GpsBasicsBll.DraveNex
{
    public class resetPasswordBll
    {
        /// <summary>
        /// 风险营销重置密码
        /// </summary>
        /// <param name="phone"></param>
        /// <param name="errorInfo"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public bool resetPassword(string phone, ref string errorInfo, ref int errorCode)
        {
            try
            {
                IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var repoGpsUserSortInfo = factory.CreateGpsUserSort();//获取分组对象仓储接口    
                // The phone is matched against username, so it must equal the stored account name
                // exactly.
                var userSort = repoGpsUserSortInfo.Query().FirstOrDefault(c => c.username == phone);
                if (IsSupport(userSort, ref errorInfo, ref errorCode))
                {
                    // The password is set to a fixed value, and true is returned only when Commit
                    // reports more than zero changes.
                    userSort.password = "123456";
                    repoGpsUserSortInfo.Update(userSort);
                    return factory.GetUnitOfWork().Commit() > 0;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                // The exception message is copied to errorInfo; errorCode keeps the value it had
                // on entry.
                Logger.Error(e.Message, e);
                errorInfo = e.Message;
                return false;
            }
        }

        public bool IsSupport(GpsUserSort userSort, ref string errorInfo, ref int errorCode)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repoQRCodeInfo = factory.CreateQRCodeInfo();         //获取二维码流水号仓储接口
            // A missing account is the only case that returns false; it sets both the text and the
            // 账号不存在 code.
            if (userSort == null)
            {
                errorInfo = "账号不存在";
                errorCode = (int)ErrEnumDto.ErrMessgeDto.账号不存在;
                return false;
            }
          
            return true;
        }

    }
}
