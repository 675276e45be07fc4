/*
 * Handles following and unfollowing the WeChat official account for a GpsWeiXingAccount row keyed
 * by openid. Subscribe inserts the row or, when one exists, resets its times, type and appid;
 * Unsubscribe deletes the row loaded by openid. Both report success when the unit-of-work Commit
 * count is above zero and turn any exception into a logged false.
 */
using Raldatro.Framework.Log;
using Raldatro.GpsBasicsBll;
using Raldatro.GpsModel;
using Raldatro.GpsModel.WeiXin;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Repositories;
using System;

namespace Raldatro.GpsBasicsBll.WeiXin
{
    /// <summary>
    /// 微信关注与取消关注类
    /// </summary>
    public class WeiXinSubscribeAndUnsubscribe
    {
        /// <summary>
        /// 关注公众号
        /// </summary>
        /// <param name="openId">openid</param>
        /// <param name="appid">appid</param>
        /// <returns></returns>
        public bool Subscribe(string openId, string appid)
        {
            try
            {
                //关注时重置客户信息
                var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                GpsWeiXingAccountBll bll = new GpsWeiXingAccountBll();
                var repositoryGpsWeiXinAccount = repositoryFactory.CreateGpsWeiXingAccount();
                // Loaded straight from the repository by openid; null means this openid has never
                // been stored.
                var info = repositoryGpsWeiXinAccount.Load(openId);
                if (info != null)
                {
                    // Both times reset to the current UTC time, so a repeat follow looks fresh;
                    // UserType returns to GpsOpenId while UserId and Macid keep their old values.
                    info.AddTime = DateTime.UtcNow;
                    info.LastAccessTime = DateTime.UtcNow;
                    info.UserType = UserTypeEnum.GpsOpenId;
                    info.AppId = appid;
                    repositoryGpsWeiXinAccount.Update(info);
                }
                else
                {
                    // New row keyed by openid, with no account bound.
                    info = new GpsWeiXingAccount();
                    info.Id = openId;
                    info.AddTime = DateTime.UtcNow;
                    info.LastAccessTime = DateTime.UtcNow;
                    info.UserType = UserTypeEnum.GpsOpenId;
                    info.AppId = appid;
                    repositoryGpsWeiXinAccount.Insert(info);
                }
                return repositoryFactory.GetUnitOfWork().Commit() > 0;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
               return false;
            }
        }

        /// <summary>
        /// 微信取消关注
        /// </summary>
        /// <param name="openId">openid</param>
        /// <returns></returns>
        public bool Unsubscribe(string openId)
        {
            try
            {
                //取消关注，清除绑定信息
                var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var repositoryGpsWeiXinAccount = repositoryFactory.CreateGpsWeiXingAccount();
                GpsWeiXingAccountBll bll = new GpsWeiXingAccountBll();
                var info = bll.LoadOrDefault(openId);
                // Deletes the whole row, so its binding and default device go with it and a later
                // Subscribe starts from a new row.
                repositoryGpsWeiXinAccount.Delete(info);
                var num = repositoryFactory.GetUnitOfWork().Commit();
                // A commit count of zero returns false, the same as an exception.
                if (num > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                return false;
            }
        }
    }
}
