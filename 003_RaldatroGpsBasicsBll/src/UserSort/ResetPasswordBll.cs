/*
 * Looks up an account whose username equals the given email. When one exists, it emails that
 * account's stored password to the address through AsposeEmail and returns true; otherwise it
 * returns false without sending anything.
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
            if (authority.Count() > 0)
            {
                // SingleOrDefault throws InvalidOperationException when more than one account
                // shares the username, so the count check above only guards the empty case.
                var item = authority.SingleOrDefault();

                AsposeEmail.SendEaml(
                    "重置密码",
                    "您的密码是：" + item.password + ",本邮件是由[" + serverName + "]自动发送,请勿回复。",
                    email);
                result = true;
                return result;
            }
            else
            {
                return result;
            }
        }
    }
}
