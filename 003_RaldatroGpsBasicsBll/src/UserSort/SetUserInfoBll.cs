/*
 * Turns SMS or telephone push flags on or off for either an enterprise account or a single device
 * user. SetUserInfo picks the config by login type. Enterprise ids get a GpsUserSortConfig that
 * supports isOpen and isLowerOpen. Other ids are resolved to a GpsUser whose macid keys a
 * GpsUserServerConfig that supports only isOpen. The SetIsOpen overloads and SetIsLowerOpen then
 * set the flag for the given type, update the config and commit.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.Framework.Log;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class SetUserInfoBll
    {

        /// <summary>
        /// A type equal to this value selects TelPush; a type equal to messageIdentification
        /// selects SMSPush.
        /// </summary>
        private string telephoneIdentification = "telephone";

        private string messageIdentification = "message";
        public bool SetUserInfo(Guid id, string fieldName, string fieldValue, string type, LoginTypeEnum loginType)
        {
            // Stays false for any unsupported fieldName, which is then returned without anything
            // being saved.
            bool isAuthority = false;

            var client = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            if (loginType == LoginTypeEnum.ENTERPRISE)
            {
                var _GpsUserSortConfigBll = new GpsUserSortConfigBll();
                var gpsUserSortConfig = _GpsUserSortConfigBll.LoadOrAdd(id);
                switch (fieldName)
                {
                    case "isOpen":
                        isAuthority = SetIsOpen(type, gpsUserSortConfig, fieldValue);
                        break;
                    case "isLowerOpen":
                        isAuthority = SetIsLowerOpen(type, gpsUserSortConfig, fieldValue);
                        break;
                    default:
                        break;
                }
                return isAuthority;
            }
            else
            {
                var _gpsUserServerConfigBll = new GpsBasicsBll.UserInfo.GpsUserServerConfigBll();
                var gpsUserRep = client.CreateGpsUser();
                var gpsUserEntity = gpsUserRep.Load(id);
                Logger.Error(gpsUserEntity.ToJson());
                if (gpsUserEntity==null)
                    return false;

                // The device-level config is keyed by the user's macid, not by the id passed in.
                var gpsUserConfig = _gpsUserServerConfigBll.LoadOrAdd(gpsUserEntity.macid);
                // Only isOpen applies to device users; isLowerOpen falls to the default case and
                // returns false.
                switch (fieldName)
                {
                    case "isOpen":
                        isAuthority = SetIsOpen(type, gpsUserConfig, fieldValue);
                        break;
                    default:
                        break;
                }
                return isAuthority;
            }

          

        }

        /// <summary>
        /// fieldValue must parse with bool.Parse (true or false in any letter case); other text
        /// throws a FormatException out of this method. A type other than message or telephone
        /// changes no flag, yet the config is still updated and committed.
        /// </summary>
        public bool SetIsOpen(string type, GpsUserSortConfig gpsUserSortConfig, string fieldValue)
        {
            var client = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserSortConfigRep = client.CreateGpsUserSortConfig();

            if (type == messageIdentification)
            {
                gpsUserSortConfig.SMSPush.IsOpen = bool.Parse(fieldValue);
            }
            else if (type == telephoneIdentification)
            {
                gpsUserSortConfig.TelPush.IsOpen = bool.Parse(fieldValue);
            }
            gpsUserSortConfigRep.Update(gpsUserSortConfig);
            return client.GetUnitOfWork().Commit() > 0;
        }

        /// <summary>
        /// Follows the same rules as the enterprise overload, but works on a device config through
        /// the server-config repository.
        /// </summary>
        public bool SetIsOpen(string type, GpsUserServerConfig gpsUserConfig, string fieldValue)
        {
            var client = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserSortConfigRep = client.CreateGpsUserServerConfig();

            if (type == messageIdentification)
            {
                gpsUserConfig.SMSPush.IsOpen = bool.Parse(fieldValue);
            }
            else if (type == telephoneIdentification)
            {
                gpsUserConfig.TelPush.IsOpen = bool.Parse(fieldValue);
            }
            gpsUserSortConfigRep.Update(gpsUserConfig);
            return client.GetUnitOfWork().Commit() > 0;
        }


        /// <summary>
        /// Sets IsLowerOpen instead of IsOpen, with the same type choice, parsing rules and commit
        /// result.
        /// </summary>
        public bool SetIsLowerOpen(string type, GpsUserSortConfig gpsUserSortConfig, string fieldValue)
        {
            var client = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserSortConfigRep = client.CreateGpsUserSortConfig();

            if (type == messageIdentification)
            {
                gpsUserSortConfig.SMSPush.IsLowerOpen = bool.Parse(fieldValue);
            }
            else if (type == telephoneIdentification)
            {
                gpsUserSortConfig.TelPush.IsLowerOpen = bool.Parse(fieldValue);
            }
            gpsUserSortConfigRep.Update(gpsUserSortConfig);
            return client.GetUnitOfWork().Commit() > 0;
        }
    }
}
