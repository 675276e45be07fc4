using System;
using System.Collections.Generic;

using Raldatro.GpsModel;

namespace Raldatro.GpsBasicsBll.UserSort
{
    /// <summary>
    /// 设置telephone service
    /// </summary>
    public class SetUserNotifyAlarmInfoBll
    {
        #region 设置用户报警通知
        /// <summary>
        /// type must match this text exactly; any other value skips both branches, yet Update and
        /// Commit still run.
        /// </summary>
        private string telephoneIdentification = "telephone";
        private string messageIdentification = "message";
        /// <summary>
        /// 设置用户报警通知
        /// </summary>
        /// <param name="sortId">id</param>
        /// <returns>返回是否</returns>
        public bool SetUserNotifyAlarmInfo(Guid sortId, string type, string telephoneNumber, string isLowerOpen, string isOpen, string[] acceptWarns, string loginClient, Raldatro.GpsModel.LoginTypeEnum loginType)
        {
            // The client match ignores case, so "app" and "App" also take the APP path; any other
            // client value takes the web path.
            if (loginClient.ToUpper() == "APP")
            {
                // Any login type other than Sort is handled as a single device user, so sortId is
                // then looked up as a user id.
                if (loginType == Raldatro.GpsModel.LoginTypeEnum.ENTERPRISE)
                    return SetSetUserNotifyAlarmInfoToAPP(sortId, type, acceptWarns);
                else
                    return SetDeviceUserNotifyAlarmInfoToAPP(sortId, type, acceptWarns);
            }
            else
            {
                if (loginType == Raldatro.GpsModel.LoginTypeEnum.ENTERPRISE)
                    return SetUserNotifyAlarmInfoToWeb(sortId, type, telephoneNumber, isLowerOpen, isOpen, acceptWarns);
                else
                    return SetDeviceUserNotifyAlarmInfoToWeb(sortId, type, telephoneNumber, isLowerOpen, isOpen, acceptWarns);
            }
        }
        /// <summary>
        /// 设置用户报警通知(APP)
        /// </summary>
        /// <param name="login_id">userid</param>
        /// <returns>返回是否</returns>
        public bool SetSetUserNotifyAlarmInfoToAPP(Guid login_id, string type, string[] acceptWarns)
        {
            var repositoryFactory = Raldatro.LocationService.Infrastructure.ServiceLocator.Instance.GetService<Raldatro.LocationService.Infrastructure.IRepositoryFactory>();
            var gpsUserSortConfigrepo = repositoryFactory.CreateGpsUserSortConfig();
            // LoadOrAdd lets the APP path work for a group with no config row yet, whereas the web
            // path uses Load and needs an existing row.
            var gpsUserSortConfig = new GpsUserSortConfigBll().LoadOrAdd(login_id);
            if (type == telephoneIdentification)
            {
                // The list is replaced, not merged: an empty acceptWarns clears every telephone
                // alarm, and duplicates are kept as sent.
                gpsUserSortConfig.TelPush.AcceptWarns = new List<int>();
                foreach (string str in acceptWarns)
                {
                    // A non-numeric entry makes int.Parse throw before Update, so nothing is
                    // saved; "12" parses, "12a" throws.
                    gpsUserSortConfig.TelPush.AcceptWarns.Add(int.Parse(str));
                }
            }
            else if (type == messageIdentification)
            {
                gpsUserSortConfig.SMSPush.AcceptWarns = new List<int>();
                foreach (string str in acceptWarns)
                {
                    gpsUserSortConfig.SMSPush.AcceptWarns.Add(int.Parse(str));
                }
            }
            // Commit may report zero rows when nothing changed, and this method then returns
            // false.
            gpsUserSortConfigrepo.Update(gpsUserSortConfig);
            return repositoryFactory.GetUnitOfWork().Commit() > 0;
        }
        /// <summary>
        /// 设置用户报警通知(APP)
        /// </summary>
        /// <param name="login_id">userid</param>
        /// <returns>返回是否</returns>
        public bool SetDeviceUserNotifyAlarmInfoToAPP(Guid login_id, string type, string[] acceptWarns)
        {
            var repositoryFactory = Raldatro.LocationService.Infrastructure.ServiceLocator.Instance.GetService<Raldatro.LocationService.Infrastructure.IRepositoryFactory>();
            var gpsUser = new Raldatro.GpsBasicsBll.UserInfo.GpsUserBll().LoadById(login_id);
            if (gpsUser == null)
                return false;
            var gpsUserServerConfigrepo = repositoryFactory.CreateGpsUserServerConfig();
            // A device user's settings are keyed by the device's macid, not by the user id passed
            // in.
            var gpsUserServerConfig = new GpsBasicsBll.UserInfo.GpsUserServerConfigBll().LoadOrAdd(gpsUser.macid);
            if (type == telephoneIdentification)
            {
                gpsUserServerConfig.TelPush.AcceptWarns = new List<int>();
                foreach (string str in acceptWarns)
                {
                    gpsUserServerConfig.TelPush.AcceptWarns.Add(int.Parse(str));
                }
            }
            else if (type == messageIdentification)
            {
                gpsUserServerConfig.SMSPush.AcceptWarns = new List<int>();
                foreach (string str in acceptWarns)
                {
                       gpsUserServerConfig.SMSPush.AcceptWarns.Add(int.Parse(str));
                }
            }
            gpsUserServerConfigrepo.Update(gpsUserServerConfig);
            return repositoryFactory.GetUnitOfWork().Commit() > 0;
        }
        /// <summary>
        /// 设置用户报警通知(PC) 
        /// </summary>
        /// <param name="login_id">userid</param>
        /// <returns>返回是否</returns>
        public bool SetUserNotifyAlarmInfoToWeb(Guid login_id, string type, string telephoneNumber, string isLowerOpen, string isOpen, string[] acceptWarns)
        {
           var repositoryFactory = Raldatro.LocationService.Infrastructure.ServiceLocator.Instance.GetService<Raldatro.LocationService.Infrastructure.IRepositoryFactory>();
           var gpsUserSortConfigrepo = repositoryFactory.CreateGpsUserSortConfig();
           var gpsUserSortConfig = gpsUserSortConfigrepo.Load(login_id);
           if (type == telephoneIdentification)
            {
                gpsUserSortConfig.TelPush.AcceptWarns = new List<int>();
                foreach (string str in acceptWarns)
                {
                    gpsUserSortConfig.TelPush.AcceptWarns.Add(int.Parse(str));
                }
                // APP callers only send alarm codes; this web path also overwrites the phone
                // number and both on/off flags.
                gpsUserSortConfig.TelPush.Phone = telephoneNumber;
                // bool.Parse accepts "true" or "false" in any letter case; an empty string or "1"
                // throws, leaving the row unsaved.
                gpsUserSortConfig.TelPush.IsOpen = bool.Parse(isOpen);
                gpsUserSortConfig.TelPush.IsLowerOpen = bool.Parse(isLowerOpen);
            }
            else if (type == messageIdentification)
            {
                gpsUserSortConfig.SMSPush.AcceptWarns = new List<int>();
                foreach (string str in acceptWarns)
                {
                    gpsUserSortConfig.SMSPush.AcceptWarns.Add(int.Parse(str));
                }
                gpsUserSortConfig.SMSPush.Phone = telephoneNumber;
                gpsUserSortConfig.SMSPush.IsOpen = bool.Parse(isOpen);
                gpsUserSortConfig.SMSPush.IsLowerOpen = bool.Parse(isLowerOpen);
            }
            gpsUserSortConfigrepo.Update(gpsUserSortConfig);
            return repositoryFactory.GetUnitOfWork().Commit() > 0;
        }
        public bool SetDeviceUserNotifyAlarmInfoToWeb(Guid sortId, string type, string telephoneNumber, string isLowerOpen, string isOpen, string[] acceptWarns)
        {
            // This logs at Error level on every call, not only on failure.
            Raldatro.Framework.Log.Logger.Error("进入设置", null);
            var gpsUser = new Raldatro.GpsBasicsBll.UserInfo.GpsUserBll().LoadById(sortId);
            if (gpsUser == null)
                return false;

            var repositoryFactory = Raldatro.LocationService.Infrastructure.ServiceLocator.Instance.GetService<Raldatro.LocationService.Infrastructure.IRepositoryFactory>();
            var gpsUserServerConfigrepo = repositoryFactory.CreateGpsUserServerConfig();
            var gpsUserServerConfig = gpsUserServerConfigrepo.Load(gpsUser.macid);
            if (type == telephoneIdentification)
            {
                gpsUserServerConfig.TelPush.AcceptWarns = new List<int>();
                foreach (string str in acceptWarns)
                {
                    gpsUserServerConfig.TelPush.AcceptWarns.Add(int.Parse(str));
                }
                // An empty string here means "keep the stored value", so a web form can send only
                // the fields it changed.
                if (telephoneNumber != "")
                {
                    gpsUserServerConfig.TelPush.Phone = telephoneNumber;
                }
                if (isOpen != "")
                {
                    gpsUserServerConfig.TelPush.IsOpen = bool.Parse(isOpen);
                }
                if (isLowerOpen != "")
                {
                    gpsUserServerConfig.TelPush.IsLowerOpen = bool.Parse(isLowerOpen);
                }
            }
            else if (type == messageIdentification)
            {
                gpsUserServerConfig.SMSPush.AcceptWarns = new List<int>();
                foreach (string str in acceptWarns)
                {
                    gpsUserServerConfig.SMSPush.AcceptWarns.Add(int.Parse(str));
                }
                // The message branch has no empty-string check, so an empty isOpen or isLowerOpen
                // throws here.
                gpsUserServerConfig.SMSPush.Phone = telephoneNumber;
                gpsUserServerConfig.SMSPush.IsOpen = bool.Parse(isOpen);
                gpsUserServerConfig.SMSPush.IsLowerOpen = bool.Parse(isLowerOpen);
            }
            gpsUserServerConfigrepo.Update(gpsUserServerConfig);
            return repositoryFactory.GetUnitOfWork().Commit() > 0;
        }
        #endregion

        #region 报警次数的设置显示

        #region 报警次数

        #region 查询报警次数
        /// <summary>
        /// 查询关于某些终端的报警次数
        /// </summary>
        /// <param name="macids"></param>
        /// <returns></returns>
        public List<Raldatro.LocationService.Dtos.UserInfo.AlarmTimesDto> GetAlarmTimes(string[] macids)
        {
            List<Raldatro.LocationService.Dtos.UserInfo.AlarmTimesDto> alarmTimesdtos = new List<Raldatro.LocationService.Dtos.UserInfo.AlarmTimesDto>();
            // Result entries come from the loaded users, so a macid with no user is left out
            // rather than returned with a zero count.
            var userDict = new Raldatro.GpsBasicsBll.UserInfo.GpsUserBll().LoadDictByMacids(macids);
            foreach (var user in userDict)
            {
                // Count is the stored Tts total for the device's user, looked up by user id rather
                // than macid.
                alarmTimesdtos.Add(new Raldatro.LocationService.Dtos.UserInfo.AlarmTimesDto() { Macid = user.Key, Count = GetAlarmTimes(user.Value.Id) });
            }
            return alarmTimesdtos;

        }

        /// <summary>
        /// 用某个终端的用户id找用户的tts的播报次数
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public long GetAlarmTimes(Guid userId)
        {
            return Raldatro.GpsBasicsBll.OtherConfig.CurrencyCountBll.Get(userId, Raldatro.GpsBasicsBll.OtherConfig.CurrencyCountBll.KeyEnum.Tts);
        }
        #endregion

        #region 设置报警次数
        /// <summary>
        /// 授权用户对下级终端的报警进行设置
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="count"></param>
        public void SetAlarmTimes(Guid userId, int count)
        {
            // Increment adds count to the stored total rather than replacing it; for example, a
            // total of 10 with count 5 gives 15.
            Raldatro.GpsBasicsBll.OtherConfig.CurrencyCountBll.Increment(userId, Raldatro.GpsBasicsBll.OtherConfig.CurrencyCountBll.KeyEnum.Tts, count);
        }

        /// <summary>
        /// </summary>
        /// <param name="macid"></param>
        public Raldatro.LocationService.Dtos.ErrEnumDto.ApiErrDto SetAlarmTimes(string macid, int count)
        {
            var user = new Raldatro.GpsBasicsBll.UserInfo.GpsUserBll().LoadByMacid(macid);
            // An unknown macid returns this error and changes no count.
            if (user == null) return Raldatro.LocationService.Dtos.ErrEnumDto.ApiErrDto.M用户macid错误;
            SetAlarmTimes(user.Id, count);
            return Raldatro.LocationService.Dtos.ErrEnumDto.ApiErrDto.A成功;


        }

        #endregion


        #endregion


        #endregion


    }
}
