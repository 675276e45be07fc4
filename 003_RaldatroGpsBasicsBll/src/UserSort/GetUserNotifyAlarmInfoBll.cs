/*
 * Builds the notification-alarm settings shown for one login, for either the voice ("telephone")
 * or SMS ("message") channel. Enterprise logins read the account-level GpsUserSortConfig. Other
 * logins resolve the GpsUser and read the server config keyed by its macid. Both paths load or
 * create the config and copy the phone, the switches and the accepted warning codes into a DTO.
 * The top method then adds a balance from CurrencyCountBll: the Tts counter for voice and the Sms
 * counter for any other type.
 */
using Raldatro.GpsBasicsBll.OtherConfig;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using Raldatro.Framework.Log;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class GetUserNotifyAlarmInfoBll
    {
        /// <summary>
        /// 提醒类型标识
        /// </summary>
        string telephoneIdentification = "telephone";
        string messageIdentification = "message";

        /// <summary>
        /// 获取当前用户通知预警设置
        /// </summary>
        /// <param name="objectId"></param>
        /// <returns></returns>
        public GetUserNotifyAlarmInfoDto GetUserNotifyAlarmInfo(Guid objectId, string type, LoginTypeEnum loginType)
        {
            // Settings are copied field by field from the helper's DTO into this new one, and its
            // AcceptWarns are appended with AddRange.
            var model = new GetUserNotifyAlarmInfoDto();
            if (loginType == LoginTypeEnum.ENTERPRISE)
            {
                var view = GetUserSortConfigInfo(objectId, type);
                model.AcceptWarns.AddRange(view.AcceptWarns);
                model.IsOpen = view.IsOpen;
                model.IsLowerOpen = view.IsLowerOpen;
                model.TelephoneNumber = view.TelephoneNumber;
            }
            else
            {
                #region 取得设备用户配置
                var view = GetUserConfigInfo(objectId, type);
                model.AcceptWarns.AddRange(view.AcceptWarns);
                model.IsOpen = view.IsOpen;
                model.IsLowerOpen = view.IsLowerOpen;
                model.TelephoneNumber = view.TelephoneNumber;
                #endregion
            }
            // The balance choice differs from the helpers. An unrecognised type still gets the Sms
            // balance here, while its settings come back empty.
            if (type == telephoneIdentification) //语音
            {
                model.Balance = CurrencyCountBll.Get(objectId, CurrencyCountBll.KeyEnum.Tts).ToString();
            }
            else //短信
            {
                model.Balance = CurrencyCountBll.Get(objectId, CurrencyCountBll.KeyEnum.Sms).ToString();
            }
            return model;
        }

        public string GetBalance(Guid id)
        {
            var fastTransaction = new CoinSyatems.CoinSystem();
            // The stored balance is divided by 100 as a double and printed with at most two
            // decimals. For example, 1234 becomes "12.34" and 1200 becomes "12".
            var balance = fastTransaction.GetBalance(id) / 100d;
            return balance.ToString("0.##");
        }

        /// <summary>
        /// 获取账户通知预警设置
        /// </summary>
        /// <param name="login_id"></param>
        /// <returns></returns>
        public GetUserNotifyAlarmInfoDto GetUserSortConfigInfo(Guid login_id, string type)
        {
            IRepositoryFactory rFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repo = rFactory.CreateGpsUserSortConfig();

            GpsUserSortConfigBll configBll = new GpsUserSortConfigBll();
            // LoadOrAdd inserts and commits a default config when the account has none, so even
            // this read can write a row.
            var configModel = configBll.LoadOrAdd(login_id);
            // The whole config is logged as JSON before it is mapped.
            Logger.DebugFormat("用户配置表{0}：{1}", configModel.ToJson(), login_id);
            var dto = new GetUserNotifyAlarmInfoDto();
            if (type == telephoneIdentification) //语音
            {
                // A null or empty phone becomes "", and a null IsOpen becomes false, so the DTO
                // carries no nulls for these fields.
                dto.TelephoneNumber = string.IsNullOrEmpty(configModel.TelPush.Phone) ? "" : configModel.TelPush.Phone;
                dto.IsLowerOpen = configModel.TelPush.IsLowerOpen;
                dto.IsOpen = configModel.TelPush.IsOpen.HasValue ? configModel.TelPush.IsOpen.Value : false;
                dto.AcceptWarns.AddRange(configModel.TelPush.AcceptWarns);
            }
            else if (type == messageIdentification) //短信
            {
                dto.TelephoneNumber = string.IsNullOrEmpty(configModel.SMSPush.Phone) ? "" : configModel.SMSPush.Phone;
                dto.IsLowerOpen = configModel.SMSPush.IsLowerOpen;
                dto.IsOpen = configModel.SMSPush.IsOpen.HasValue ? configModel.SMSPush.IsOpen.Value : false;
                dto.AcceptWarns.AddRange(configModel.SMSPush.AcceptWarns);
            }
            else
            {
                // For an unknown type the DTO holds an empty phone, both switches off and a new
                // empty warning list.
                dto.TelephoneNumber = "";
                dto.IsLowerOpen = false;
                dto.IsOpen = false;
                dto.AcceptWarns = new List<int>();
            }
            return dto;
        }

        /// <summary>
        /// 获取用户通知预警设置
        /// </summary>
        /// <param name="login_id"></param>
        /// <returns></returns>
        public GetUserNotifyAlarmInfoDto GetUserConfigInfo(Guid login_id, string type)
        {
            IRepositoryFactory rFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repo = rFactory.CreateGpsUserServerConfig();
            // Non-enterprise settings are keyed by the device id (macid) of the GpsUser, not by
            // the login id. An unknown login returns an all-off DTO without touching the config
            // table.
            var userModel = rFactory.CreateGpsUser().Load(login_id);
            if (userModel == null) return new GetUserNotifyAlarmInfoDto { TelephoneNumber = "", IsLowerOpen = false, IsOpen = false, AcceptWarns = new List<int>() };
            UserInfo.GpsUserServerConfigBll serverConfig = new UserInfo.GpsUserServerConfigBll();
            // As on the account path, a default server config is created and committed when the
            // device has none.
            var configModel = serverConfig.LoadOrAdd(userModel.macid);
            Logger.DebugFormat("设备用户配置表{0}：{1}", configModel.ToJson(), login_id);
            var dto = new GetUserNotifyAlarmInfoDto();
            if (type == telephoneIdentification) //语音
            {
                dto.TelephoneNumber = string.IsNullOrEmpty(configModel.TelPush.Phone) ? "" : configModel.TelPush.Phone;
                dto.IsLowerOpen = configModel.TelPush.IsLowerOpen;
                dto.IsOpen = configModel.TelPush.IsOpen.HasValue ? configModel.TelPush.IsOpen.Value : false;
                dto.AcceptWarns.AddRange(configModel.TelPush.AcceptWarns);
            }
            else if (type == messageIdentification) //短信
            {
                dto.TelephoneNumber = string.IsNullOrEmpty(configModel.SMSPush.Phone) ? "" : configModel.SMSPush.Phone;
                dto.IsLowerOpen = configModel.SMSPush.IsLowerOpen;
                dto.IsOpen = configModel.SMSPush.IsOpen.HasValue ? configModel.SMSPush.IsOpen.Value : false;
                dto.AcceptWarns.AddRange(configModel.SMSPush.AcceptWarns);
            }
            else
            {
                dto.TelephoneNumber = "";
                dto.IsLowerOpen = false;
                dto.IsOpen = false;
                dto.AcceptWarns = new List<int>();
            }
            return dto;
        }


    }
}
