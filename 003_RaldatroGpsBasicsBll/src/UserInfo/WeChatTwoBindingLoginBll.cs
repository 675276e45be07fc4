/*
 * Links WeChat accounts to platform users. BindingLogin logs in as an enterprise user with fixed
 * cn language and time zone 8. On errorCode 200 with a non-empty openid, it binds the openid
 * through WeiXinBindingAndUnbundling. BindingGpsUserSort checks a user sort's password, then
 * passes the sort's Guid and the macid of its first GPS user, if any, to UpdateWechat.
 * UpdateWechat detaches any account already bound to that Guid, then writes the binding onto the
 * account for the openid.
 */
using Raldatro.GpsBasicsBll.WeiXin;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.GpsModel.WeiXin;
using Raldatro.LocationService.Dtos.LoginDtos;
using Raldatro.LocationService.Dtos.WeiXinDtos;
using Raldatro.LocationService.Infrastructure;
using Raldatro.XMLSystem;
using Raldatro.FastTransaction.DataDefinition;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    /// 微信绑定2.0登录
    /// </summary>
    public class WeChatTwoBindingLoginBll
    {
        /// <summary>
        /// 绑定登录
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="appid"></param>
        /// <param name="openid"></param>
        /// <param name="apply"></param>
        /// <returns></returns>
        public LoginResultDto BindingLogin(string username, string password, string appid, string openid, string apply, string bindingType)
        {
            LoginManage loginManager = new LoginManage();
            // ISMD5 false and the empty login_ip, loginUrl and pushid are fixed for this path. The
            // outcome of the later binding call does not change the returned result.
            LoginResultDto result = loginManager.loginService(new LogingParam()
            {
                LoginPassword = password,
                LoginName = username,
                LoginType = LoginTypeEnum.ENTERPRISE.ToString(),
                language = "cn",
                timeZone = 8,
                apply = apply,
                login_ip = "",
                ISMD5 = false,
                loginUrl = "",
                pushid = ""
            });
            if (result.errorCode == 200 && openid != "")
            {
                new WeiXinBindingAndUnbundling().BindingGpsUserSort(appid, openid, username, password, bindingType);
            }
            return result;
        }

        /// <summary>
        /// 微信绑定
        /// </summary>
        /// <param name="appid"></param>
        /// <param name="openid"></param>
        /// <param name="userSort"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public BindingEnum BindingGpsUserSort(string appid, string openid, GpsModel.GpsUserSort userSort, string password)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            // The stored password must equal the given one exactly, case included; a null userSort
            // or a mismatch returns Fail.
            if (userSort != null && userSort.password.Equals(password))  // 登录确认通过
            {
                // macid stays empty when the sort has no GPS user, and the binding is still
                // written with that empty value.
                string macid = "";
                var gpsUserRepository = factory.CreateGpsUser();
                var gpsUser = gpsUserRepository.Query().Where(row => row.SortID == userSort.Id).FirstOrDefault();
                if (gpsUser != null)
                {
                    macid = gpsUser.macid;
                }
                return UpdateWechat(macid, openid, appid, userSort.Id, UserTypeEnum.Sort);
            }
            return BindingEnum.Fail;
        }

        /// <summary>
        /// 修改微信对用表
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="openid"></param>
        /// <param name="appid"></param>
        /// <param name="id"></param>
        /// <param name="userType"></param>
        /// <returns></returns>
        public BindingEnum UpdateWechat(string macid, string openid, string appid, Guid id, UserTypeEnum userType)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsWeiXinAccount = factory.CreateGpsWeiXingAccount();
            GpsWeiXingAccountBll bll = new GpsWeiXingAccountBll();
            var instance = bll.LoadOrAdd(openid);
            var oldInfo = gpsWeiXinAccount.Query().Where(row => row.UserId == id).FirstOrDefault();
            // An account already bound to this user Guid is reset to no user, an empty macid and
            // UserType None. That reset is committed at once, before the new binding is written.
            if (oldInfo != null && oldInfo.UserId != Guid.Empty)
            {
                oldInfo.UserId = Guid.Empty;
                oldInfo.Macid = "";
                oldInfo.UserType = UserTypeEnum.None;
                gpsWeiXinAccount.Update(oldInfo);
                factory.GetUnitOfWork().Commit();
            }
            // When LoadOrAdd returns null, a new subscribed account keyed by openid is inserted.
            // If that commit changes no row, the code falls through and updates the same instance.
            if (instance == null)
            {
                instance = new GpsWeiXingAccount()
                {
                    Id = openid,
                    AppId = appid,
                    UserId = id,
                    Macid = macid,
                    UserType = userType,
                    IsSubscribe = true
                };
                gpsWeiXinAccount.Insert(instance);
                int cou = factory.GetUnitOfWork().Commit();
                if (cou > 0)
                {
                    return BindingEnum.Success;
                }
            }
            instance.AppId = appid;
            instance.UserId = id;
            instance.Macid = macid;
            instance.UserType = userType;
            instance.IsSubscribe = true;
            gpsWeiXinAccount.Update(instance);
            // Success needs a commit count above zero; a zero count returns None rather than Fail.
            int count = factory.GetUnitOfWork().Commit();
            if (count > 0)
            {
                return BindingEnum.Success;
            }
            return BindingEnum.None;
        }
    }
}
