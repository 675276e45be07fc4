/*
 * Links a WeChat openid to a GPS account and unlinks it again, storing the link in a
 * GpsWeiXingAccount row whose Id is the openid. BindingGpsUserSort checks the username and
 * password against GpsUser (type "USER") or GpsUserSort, picks a macid, then calls UpdateWechat to
 * write the row. UpdateWechat first clears any row already holding the account id and commits that
 * change on its own, before it inserts or updates the caller's row. UnbundlingGpsUserSort and
 * SetDefaultDevice load the same row by openid, change it, and commit through the repository
 * factory's unit of work.
 */
using Raldatro.Framework;
using Raldatro.Framework.Log;
using Raldatro.GpsBasicsBll;
using Raldatro.GpsModel;
using Raldatro.GpsModel.DraveNex;
using Raldatro.GpsModel.WeiXin;
using Raldatro.LocationService.Dtos.WeiXinDtos;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Repositories;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.WeiXin
{
    /// <summary>
    /// 微信绑定解绑设备
    /// </summary>
    public class WeiXinBindingAndUnbundling
    {
        /// <summary>
        /// 维信绑定账户
        /// </summary>
        /// <param name="appid">appid</param>
        /// <param name="openid">openid</param>
        /// <param name="username">账户</param>
        /// <param name="password">密码</param>
        /// <param name="type">账户类型</param>
        /// <returns>绑定结果</returns>
        public BindingEnum BindingGpsUserSort(string appid,string openid, string username, string password, string type)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            // For type "USER" the username is matched against GpsUser.macid. Every other type,
            // "QRCode" included, is matched against GpsUserSort.username.
            if (type == "USER")
            {
                var repository = repositoryFactory.CreateGpsUser();
                var user = repository.Query().SingleOrDefault(row => row.macid == username);//根据账户名查询账户
                // A missing account and a wrong password both return PasswordError. The comparison
                // is an exact, case-sensitive string equality.
                if (user != null && user.pass.Equals(password))
                {//判断账户密码是否输入正确
                    return UpdateWechat(user.macid, openid, appid, user.Id, type);//保存微信关联的信息
                }
                return BindingEnum.PasswordError;
            }
            else 
            {
                var repositoryGpsAccount = repositoryFactory.CreateGpsUserSort();
                var userSort = repositoryGpsAccount.Query().SingleOrDefault(row => row.username == username);//根据账户名查询账户
                if (userSort != null && userSort.password.Equals(password))
                {//判断账户密码是否输入正确
                    // macid stays empty when no QR code or device is found, and the binding still
                    // goes ahead with that empty value.
                    var macid = "";
                    if (type == "QRCode")
                    {
                        var repositoryQRCode = repositoryFactory.CreateQRCodeInfo();
                        var codeInfo = repositoryQRCode.Query().FirstOrDefault(c => c.UserId == userSort.Id);
                        if (codeInfo != null)
                        {
                            // For "QRCode" the stored macid is the QR code record's Id as text,
                            // not a device number.
                            macid = codeInfo.Id.ToString();
                        }
                    }
                    else
                    {
                        var repositoryUser = repositoryFactory.CreateGpsUser();
                        // For other non-USER types, the first GpsUser under this sort account
                        // supplies the macid. Which user comes first depends on the query's
                        // ordering.
                        var user = repositoryUser.Query().Where(row => row.SortID == userSort.Id).FirstOrDefault();
                        Logger.DebugFormat("user {0}", user != null ? user.macid : "");
                        if (user != null)
                        {
                            macid = user.macid;
                        }
                    }
                    return UpdateWechat(macid, openid, appid, userSort.Id, type);//保存微信关联的信息
                }
                return BindingEnum.PasswordError;
            }
        }

        /// <summary>
        /// 更新微信绑定的信息
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="openid"></param>
        /// <param name="appid"></param>
        /// <param name="id"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public BindingEnum UpdateWechat(string macid, string openid, string appid, Guid id, string type)
        {
            // Only "USER" maps to GpsUser; any other type string is stored as GpsUserSort.
            var userType = UserTypeEnum.GpsUserSort;
            if (type == "USER") userType = UserTypeEnum.GpsUser;
            else userType = UserTypeEnum.GpsUserSort;
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repositoryGpsWeiXinAccount = repositoryFactory.CreateGpsWeiXingAccount();
            GpsWeiXingAccountBll bll = new GpsWeiXingAccountBll();
            var info = bll.LoadOrDefault(openid);//根据openid查询微信平台账户信息表
            var account = repositoryGpsWeiXinAccount.Query().SingleOrDefault(row => row.UserId == id);//查询是否有其他微信绑定该账户
            // The previous holder of the account id is reset to a plain openid record (GpsOpenId,
            // empty UserId and Macid) rather than deleted. Its commit happens before, and apart
            // from, the commit below.
            if (account != null && account.UserId != Guid.Empty)
            {//如果有其他微信绑定该账户，则需要解绑
                account.UserId = Guid.Empty;
                account.Macid = "";
                account.UserType = UserTypeEnum.GpsOpenId;
                repositoryGpsWeiXinAccount.Update(account);
                repositoryFactory.GetUnitOfWork().Commit();
            }
            // With no row for this openid yet, a new one is created using the openid as its Id.
            // The method returns Success only when the commit reports at least one changed row.
            if (info == null)
            {
                info = new GpsWeiXingAccount { Id = openid, AppId = appid, UserId = id, Macid = macid, UserType = userType };
                repositoryGpsWeiXinAccount.Insert(info);
                if (repositoryFactory.GetUnitOfWork().Commit() > 0)
                    return BindingEnum.Success;
                return BindingEnum.Failed;
            }
            // For an existing row, AppId, UserId, Macid and UserType are all overwritten with the
            // new binding.
            info.AppId = appid;
            info.UserId = id;
            info.Macid = macid;
            info.UserType = userType;
            repositoryGpsWeiXinAccount.Update(info);
            if( repositoryFactory.GetUnitOfWork().Commit() > 0)
                return BindingEnum.Success;
            else
                return BindingEnum.Failed;
        }

        /// <summary>
        /// 解绑设备
        /// </summary>
        /// <param name="openid">openid</param>
        /// <param name="custid">客户账户</param>
        /// <returns></returns>
        public bool UnbundlingGpsUserSort(string openid, Guid custid)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repositoryGpsWeiXinAccount = repositoryFactory.CreateGpsWeiXingAccount();
            GpsWeiXingAccountBll bll = new GpsWeiXingAccountBll();
            var account = bll.LoadOrDefault(openid);
            Logger.DebugFormat("account{0},custid={1}",account.ToJson(), custid);
            // The unbind happens only when the openid's row is bound to exactly custid; otherwise
            // the method returns false without writing. The row is reset to GpsOpenId instead of
            // being deleted, so the openid stays on record.
            if (account != null && account.UserId == custid)
            {
                account.UserId = Guid.Empty;
                account.UserType = UserTypeEnum.GpsOpenId;
                account.Macid = "";
                repositoryGpsWeiXinAccount.Update(account);
                return repositoryFactory.GetUnitOfWork().Commit()>0;

            }
            return false;
        }

        /// <summary>
        /// 设置默认设备
        /// </summary>
        /// <param name="openid"></param>
        /// <param name="macid">设备号</param>
        /// <returns></returns>
        public bool SetDefaultDevice(string appid,string openid, string macid)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = repositoryFactory.CreateGpsUser();
            // The only check on macid is that some GpsUser has it; failing that, the method
            // returns false before touching the WeChat row.
            var gpsUser = repository.Query().FirstOrDefault(row => row.macid == macid);//查询是否存在该账户
            if (gpsUser == null) return false;
            var repositoryGpsWeiXinAccount = repositoryFactory.CreateGpsWeiXingAccount();
            GpsWeiXingAccountBll bll = new GpsWeiXingAccountBll();
            var account = bll.LoadOrDefault(openid);//根据openid查询账户
            if (account == null) return false;
            // Only Macid changes; UserId and UserType are left as they are.
            account.Macid = macid;//设置默认设备
            repositoryGpsWeiXinAccount.Update(account);
            return repositoryFactory.GetUnitOfWork().Commit() > 0;

        }
    }
}
