/*
 * Changes one setting of a user, chosen by fieldName. The setting can be on the user record, on
 * one of the user's QR codes, or on the user's config record. It loads the user, loads or creates
 * the user's config, and loads the QR code when a non-empty qrCodeId is given. It then updates the
 * entity that the chosen case touches and saves everything with one commit. Any exception,
 * including one from parsing fieldValue, is logged and turned into false. SetSwitch maps the push
 * switch onto the user's filterAlarmTypes list, and SetNumberPrivate maps "0"/"1"/"2" to
 * NumberPrivate values.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;
using Raldatro.GpsModel.DraveNex;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    /// <summary>
    /// 修改车乐邦用户信息
    /// </summary>
    public class modifyLCBUserInfoBll
    {
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="loginId">用户ID</param>
        /// <param name="fieldName">属性名称</param>
        /// <param name="fieldValue">属性值</param>
        /// <param name="qrCodeId">二维码Id</param>
        public bool modifyLCBUserInfo(Guid loginId, string fieldName, string fieldValue,Guid qrCodeId)
        {
            try
            {
                var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var userSort = repositoryFactory.CreateGpsUserSort();
                var gpsUserSortConfig = repositoryFactory.CreateGpsUserSortConfig();
                var userSortConfigBll = new GpsUserSortConfigBll();
                // The config is loaded or added before the switch runs, even when the chosen field
                // is not a config setting.
                var tmp = userSortConfigBll.LoadOrAdd(loginId);
                var qrcode = repositoryFactory.CreateQRCodeInfo();
                //数据库查询用户
                var u = userSort.Load(loginId);
                var reQrCode = new QRCodeInfo();
                if (qrCodeId!=Guid.Empty)
                {
                    // The code must belong to loginId. If no row matches, reQrCode is null, the
                    // platenumber and linktel cases throw, and the catch returns false.
                    reQrCode = qrcode.Query().FirstOrDefault(c=>c.UserId==loginId&&c.Id==qrCodeId);
                }

                // fieldName is matched exactly and case-sensitively. An unknown name changes
                // nothing and falls through to the commit.
                switch (fieldName)
                {
                    case "fullName":
                        //修改名称
                        u.deptname = fieldValue;
                        userSort.Update(u);
                        break;
                    case "platenumber":
                        //修改车牌
                        reQrCode.PlateNumber = fieldValue;
                        qrcode.Update(reQrCode);
                        break;
                    case "linktel":
                        //联系人电话               
                        reQrCode.LinkTel = fieldValue;
                        qrcode.Update(reQrCode);
                        break;
                    case "notify":
                        //推送开关             
                        SetSwitch(u, fieldValue);
                        userSort.Update(u);
                        break;
                    case "IsMessage":
                        //消息开关             
                        tmp.IsMessage = (fieldValue == "1");
                        gpsUserSortConfig.Update(tmp);
                        break;
                    case "PhoneNumber":
                        //小号             
                        tmp.PhoneNumber = fieldValue;
                        gpsUserSortConfig.Update(tmp);
                        break;



                    // This case changes nothing and only reaches the commit.
                    case "IsOpenPhone":
                        //电话开关                           
                        break;


                    case "NumberPrivate":
                        //小号开关                   
                        tmp.NumberPrivate = SetNumberPrivate(fieldValue);
                        gpsUserSortConfig.Update(tmp);
                        break;







                }

                // One commit saves whichever update the case staged. A result of zero rows gives
                // false.
                return repositoryFactory.GetUnitOfWork().Commit() > 0;
            }
            catch (Exception ex)
            {
                // The exception is logged, and callers see only false.
                Raldatro.Framework.Log.Logger.Error(ex.Message, ex);
                return false;
            }




        }


        /// <summary>
        /// 获取隐私号保护的value(0-正常，1-根据用户设置分配，2-强制启动隐私号)
        /// </summary>
        private NumberPrivate SetNumberPrivate(string index)
        {
            // Default is the starting value, so input other than "1" or "2" gives Default.
            var value = NumberPrivate.Default;
            switch (index)
            {
                case "0":
                    value = NumberPrivate.Default;
                    break;
                case "1":
                    value = NumberPrivate.Separate;
                    break;
                case "2":
                    value = NumberPrivate.Private;
                    break;
            }
            return value;

        }




        /// <summary>
        /// The push switch is stored inversely, as an entry in filterAlarmTypes. Turning it off
        /// adds trigger kind 49, and turning it on removes it.
        /// </summary>
        public void SetSwitch(GpsUserSort userSort, string fieldValue)
        {

            // A null list is replaced first, so the Contains and Add calls below have a list to
            // work on.
            if (userSort.filterAlarmTypes == null) userSort.filterAlarmTypes = new List<int>();
            Framework.Log.Logger.DebugFormat("用户[{0}]设置推送开关:{1}", userSort.username, fieldValue);
            var triggerKind = 49;
            // Non-numeric text makes int.Parse throw. When called from modifyLCBUserInfo, the
            // catch there turns this into false.
            var value = int.Parse(fieldValue);
            if (value == 0)
            {
                // The Contains guard keeps the entry from being added twice. For example, "0" with
                // [12] gives [12, 49], and a second "0" leaves it unchanged.
                if (!userSort.filterAlarmTypes.Contains(triggerKind)) userSort.filterAlarmTypes.Add(triggerKind);
            }
            else
            {
                // Any non-zero value, such as "1" or "2", removes the entry. For example, [12, 49]
                // becomes [12].
                if (userSort.filterAlarmTypes.Contains(triggerKind)) userSort.filterAlarmTypes.Remove(triggerKind);
            }
        }



    }


}
