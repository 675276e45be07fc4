/*
 * Logs in with a name and password by trying an enterprise account first and an ordinary user
 * account second, and, in BindingLogin, ties a WeChat openid to whichever account logged in. Both
 * entry points look the name up among GpsUserSort usernames to decide whether to try ENTERPRISE,
 * then fall back to USER when the result's errorCode is not 200. The two Login overloads build the
 * LogingParam handed to LoginManage.loginService; the four-argument one fixes language, time zone
 * and the MD5 flag.
 */
using System.Linq;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.LoginDtos;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.UserSort
{
    /// <summary>
    /// V11-V12升级微信绑定登录
    /// </summary>
    public class WeChatTwoBindingLoginMaxBll
    {
        public LoginResultDto BindingLogin(string username, string password, string appid,string openid,string apply)
        {
            var _repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = _repositoryFactory.CreateGpsUserSort();
            string loginType = "";
            LoginResultDto resultDto = new LoginResultDto();
            var userSorts = repository.Query().Where(o => o.username == username).FirstOrDefault();
            if (userSorts != null)
            {
                loginType = "ENTERPRISE";
                resultDto = Login(username,password,apply, loginType);
            }
            // When no enterprise username matched, the fresh result created above is what gets
            // tested here, so the USER attempt follows whenever its errorCode is not 200.
            if (resultDto.errorCode != 200)
            {
                loginType = "USER";
                resultDto = Login(username, password, apply, loginType);
            }
            #region 绑定微信二次登录存储操作
            //登录成功，微信绑定
            if (resultDto.errorCode == 200 && openid!="")
            {
                // loginType names the attempt that succeeded, so the openid is bound to the
                // enterprise account or to the device user accordingly; an empty openid skips
                // binding but still returns the login result.
                if (loginType == "ENTERPRISE")
                {
                    var userSort = repository.Query().SingleOrDefault(row => row.username == username);
                    new WeChatTwoBindingLoginBll().BindingGpsUserSort(appid, openid, userSort, password);
                }
                else if (loginType == "USER")
                {
                    var repositoryUser = _repositoryFactory.CreateGpsUser();
                    // A user name may be a device macid or, failing that, a plate number; the
                    // found device's macid is what gets bound.
                    var user = repositoryUser.Query().FirstOrDefault(row => row.macid == username);
                    if (user == null)
                    {
                        user = repositoryUser.Query().SingleOrDefault(row => row.platenumber == username);
                    }
                    new WeChatTwoBindingLoginBll().UpdateWechat(user.macid, openid, appid,user.Id, UserTypeEnum.EnterpriseUser);
                }
            }
            #endregion
            return resultDto;
        }
        /// <summary>
        /// Takes username before password, unlike the eleven-argument overload; language is fixed
        /// to cn, time zone to 8 and ISMD5 to false, so the password goes to loginService as given.
        /// </summary>
        public LoginResultDto Login(string username,string password,string apply, string loginType)
        {
            LoginManage registerChecker = new LoginManage();
            LoginResultDto resultDto = registerChecker.loginService(new LogingParam()
            {
                LoginPassword = password,
                LoginName = username,
                LoginType = loginType,
                language = "cn",
                timeZone = 8,
                apply = apply,
                login_ip = "",
                ISMD5 = false,
                loginUrl = "",
                pushid="",
            });

            return resultDto;
        }
        /// <summary>
        /// 多语言登录接口
        /// </summary>
        /// <param name="password"></param>
        /// <param name="username"></param>
        /// <returns></returns>
        public LoginResultDto MultiLogon(string password, string username, string language, string timeZone, string login_ip, string apply, string PushID, string ChatPushID, string loginUrl, bool isMd5)
        {
            var _repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = _repositoryFactory.CreateGpsUserSort();
            string loginType = "";
            LoginResultDto resultDto = new LoginResultDto();
            // Same enterprise-then-user order as BindingLogin, without any WeChat binding.
            var userSorts = repository.Query().Where(o => o.username == username).FirstOrDefault();
            if (userSorts != null)
            {
                loginType = "ENTERPRISE";
                // Arguments go password first to match the eleven-argument Login overload.
                resultDto = Login(password,username,language, timeZone, login_ip, apply, PushID, ChatPushID, loginUrl, isMd5, loginType);
            }
            if (resultDto.errorCode != 200)
            {
                loginType = "USER";
                resultDto = Login(password, username, language, timeZone, login_ip, apply, PushID, ChatPushID, loginUrl, isMd5, loginType);
            }
            return resultDto;
        }

        public LoginResultDto Login(string password, string username, string language, string timeZone, string login_ip, string apply, string PushID, string ChatPushID, string loginUrl, bool isMd5, string loginType)
        {
            LoginManage registerChecker = new LoginManage();
            LoginResultDto resultDto = registerChecker.loginService(new LogingParam()
            {
                LoginPassword = password,
                LoginName = username,
                LoginType = loginType,
                language = language,
                timeZone = double.Parse(timeZone),
                apply = apply,
                login_ip = login_ip,
                ISMD5 = isMd5,
                loginUrl = loginUrl,
                pushid = PushID,
            });
            return resultDto;
        }
    }
}
