/*
 * Changes the phone number used for voice or SMS alarm notifications. Enterprise logins update the
 * account's GpsUserSortConfig. Other logins resolve the GpsUser and update the server config keyed
 * by its macid. Both paths load or create the config, set TelPush.Phone for "telephone" or
 * SMSPush.Phone for "message", then update and commit.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class ModifyNotifyNumberBll
    {
        /// <summary>
        /// 修改通知预警手机号码
        /// </summary>
        /// <param name="login_id"></param>
        /// <param name="telephoneNumber"></param>
        /// <returns></returns>
        public bool ModifyNotifyNumber(Guid login_id, string telephoneNumber, string type, LoginTypeEnum loginType)
        {
            IRepositoryFactory rFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();         //数据库

            if (loginType == LoginTypeEnum.ENTERPRISE)
            {
                //更新账户
                var repo = rFactory.CreateGpsUserSortConfig();
                GpsUserSortConfig model = new GpsUserSortConfigBll().LoadOrAdd(login_id);
                // For any other type neither number changes, but the update and commit still run,
                // so the result depends only on the commit count.
                if (type == "telephone")
                {
                    model.TelPush.Phone = telephoneNumber;
                }
                else if (type == "message")
                {
                    model.SMSPush.Phone = telephoneNumber;
                }
                repo.Update(model);
                return rFactory.GetUnitOfWork().Commit() > 0;
            }
            else
            {
                //更新设备用户
                var serverConfigRepts = rFactory.CreateGpsUserServerConfig();
                var userModel = rFactory.CreateGpsUser().Load(login_id);
                // An unknown device-user login returns false before any config is created.
                if (userModel == null) return false;
                var model = new GpsUserServerConfigBll().LoadOrAdd(userModel.macid);
                if (type == "telephone")
                {
                    model.TelPush.Phone = telephoneNumber;
                }
                else if (type == "message")
                {
                    model.SMSPush.Phone = telephoneNumber;
                }
                serverConfigRepts.Update(model);
                // True only when Commit reports at least one affected row.
                return rFactory.GetUnitOfWork().Commit() > 0;
            }
        }
    }
}
