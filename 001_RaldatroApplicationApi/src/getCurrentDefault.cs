/*
 * Returns a one-row summary of a device: display name, speed, protection switch, name, ids and oil
 * price. It uses the macid from the request or, when none is given, the first device in the
 * logged-in user's list.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api
{
    [VerifyAuth(true)]
    public class getCurrentDefault : ResponseOutput
    {
        #region 属性
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.getCurrentDefault;
            }
        }
        #endregion
        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");//设备的macid
            if (string.IsNullOrEmpty(macid))
            {
                Guid id = LogingSession.id;//用户id
                List<GpsUser> data = new GpsUserBll().GetUserListBySortid(id);
                // A user with no devices gets a success response with an empty list rather than an
                // error.
                if (data.Count == 0)
                {
                    return new OutputRow(true, 200, "", new List<object>());
                }
                 macid = data[0].macid;
            }
            // The single result is wrapped in a list, so the response has the same shape as the
            // empty case.
            var dt = new List<object>{ formatJson(macid)};
            return new OutputRow(true, 200, "", dt);
        }


        object formatJson(String macid)
        {
            GpsUserServerConfigBll bal = new GpsUserServerConfigBll();
            GpsUserServerConfig gg = bal.LoadOrAdd(macid);
            // A config with no protection settings gets a default Protection, so reading
            // ProtectionSwitch below does not fail on null.
            if (gg.Protec == null)
            {
                gg.Protec = new Protection();
            }
            var obj = new GpsStatusBll();
            GpsModel.GpsUser user = new GpsUserBll().LoadByMacid(macid);
            var repo = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            GpsUserServerConfig config = new GpsUserServerConfigBll().LoadOrAdd(macid);
            GpsStatus s = obj.LoadOrDefault(macid);
            // The plate number falls back to fullName when it is null, empty or a single space.
            // Speed reads "0" when none is recorded, and the oil price comes from a second
            // LoadOrAdd for the same macid.
            return new
            {
                platenumber = !string.IsNullOrEmpty(user.platenumber) && user.platenumber != " " ? user.platenumber : user.fullName,
                speed = s.Speed.HasValue ? s.Speed.Value.ToString() : "0",
                ProtectionSwitch = gg.Protec.ProtectionSwitch,
                fullName = user.fullName,
                macid = user.macid,
                id = user.Id.ToString(),
                oilPrice = config.OilPrice
            };
        }
    }
}
