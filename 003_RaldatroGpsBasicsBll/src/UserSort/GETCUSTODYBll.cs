/*
 * Builds a custody contact record for one user: the user is loaded by id, the server configuration
 * is fetched by that user's device macid, and five admin name and phone pairs from the
 * configuration are copied into a GETCUSTODYDTO.
 */
using Raldatro.FastTransaction.Data;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class GETCUSTODYBll
    {
        /// <summary>
        /// Delegates to GetCustody with show set to true and returns its DTO unchanged.
        /// </summary>
        public GETCUSTODYDTO GetCustodyInfo(Guid user_id)
        {
            GETCUSTODYDTO getCustodyModel = GetCustody(user_id, true);
            return getCustodyModel;
        }

        public GETCUSTODYDTO GetCustody(Guid user_id, bool show)
        {
            GpsUserServerConfigBll gpsUserConfigBll = new GpsUserServerConfigBll();
            GpsUserBll gpsUserBll = new GpsUserBll();
            var user = gpsUserBll.LoadById(user_id);
            // The configuration is keyed by the device's macid rather than the user id, so the
            // user has to be loaded first.
            var config = gpsUserConfigBll.LoadOrAdd(user.macid);

            var GpsUserServerConfig = new
            {
                name1 = config.Admin.Superadmin1,
                num1 = config.Admin.SuperadminTel1,
                name2 = config.Admin.Superadmin2,
                num2 = config.Admin.SuperadminTel2,
                name3 = config.Admin.Admin1,
                num3 = config.Admin.AdminTel1,
                name4 = config.Admin.Admin2,
                num4 = config.Admin.AdminTel2,
                name5 = config.Admin.Admin3,
                num5 = config.Admin.AdminTel3
            };


            // Slots are filled in a fixed order: slots 1 and 2 take the two superadmins, and slots
            // 3 to 5 take the three admins.
            GETCUSTODYDTO getCustodyModel = new GETCUSTODYDTO()
            {
                name1 = GpsUserServerConfig.name1,
                num1 = GpsUserServerConfig.num1,
                name2 = GpsUserServerConfig.name2,
                num2 = GpsUserServerConfig.num2,
                name3 = GpsUserServerConfig.name3,
                num3 = GpsUserServerConfig.num3,
                name4 = GpsUserServerConfig.name4,
                num4 = GpsUserServerConfig.num4,
                name5 = GpsUserServerConfig.name5,
                num5 = GpsUserServerConfig.num5
            };
            return getCustodyModel;
        }
    }
}
