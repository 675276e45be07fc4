/*
 * Replaces the password of the account whose username equals the given email with a value from
 * ModifyEnterprisePwdBll.SetPwd. The new password is mailed, with serverName in the body, and then
 * stored. The result is true only when the commit reports more than zero changes, and false when
 * no account matches.
 */
using System;
using System.Linq;

using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Repositories;
using Raldatro.Framework.ToolKit;
using RaldatroKit.HttpUtils;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class ResetPasswordBll
    {
        public System.Boolean ResetPassword(string email, string serverName)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var re = repositoryFactory.CreateGpsUserSort();

            var authority = re.Query().Where(row => row.username == email);
            var result = false;
            // Count and SingleOrDefault run as separate queries. If more than one account has that
            // username, SingleOrDefault throws InvalidOperationException.
            if (authority.Count() > 0)
            {
                var item = authority.SingleOrDefault();
                // 重置为新的随机密码，邮件发出后保存
                string password = new ModifyEnterprisePwdBll().SetPwd();

                // If the mail call throws, the update and commit below never run, so the stored
                // password stays as it was.
                AsposeEmail.SendEaml(
                    "重置密码",
                    "您的新密码是：" + password + ",本邮件是由[" + serverName + "]自动发送,请勿回复。",
                    email);
                item.password = password;
                re.Update(item);
                // Commit returns the number of changes saved; any count above zero yields true.
                result = repositoryFactory.GetUnitOfWork().Commit() > 0;
                return result;
            }
            else
            {
                return result;
            }
        }
    }
}
