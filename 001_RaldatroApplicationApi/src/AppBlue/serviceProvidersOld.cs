/*
 * Looks up repair service providers near a position for a device, after old-style authentication.
 * The search range comes from the RANGE config value. The providers query runs through
 * serviceProvidersBll with the device, the position and the range.
 */
using Raldatro.Application.Api.Old;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsModel.User4s;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Dtos.AppBlue;
using Raldatro.LocationService.Infrastructure;
using RaldatroKit.Lib.RenrinexException;
using System;
using Raldatro.GpsBasicsBll;
using Raldatro.GpsBasicsBll.AppBlue;
using Raldatro.XMLSystem;

namespace Raldatro.Application.Api.AppBlue
{
    /// <summary>
    /// 查询维修门店列表（目前附近维修门店）
    /// </summary>
    [VerifyAuth(false)]
    public class serviceProvidersOld : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.serviceProvidersOld; }
        }

        protected override object HandleRequest()
        {
            string trade = GetParameters("trade");
            string macid = GetParameters("macid");
            double lat = Convert.ToDouble(GetParameters("lat"));
            double lng = Convert.ToDouble(GetParameters("lng"));

            // RANGE is divided by 100 to give a range in the same units as lat and lng. For
            // example, RANGE 5 gives 0.05, so lat 30 spans 29.95 to 30.05.
            double range = Convert.ToDouble(XMLAPI.confings("RANGE")) / 100.0;
            double maxLat = lat + range;
            double maxLng = lng + range;
            double minLat = lat - range;
            double minLng = lng - range;
            bool flag = true;
            // A usertype of "0" sends false to Authe; any other value, including none, sends true.
            if (GetParameters("usertype") == "0")
            {
                flag = false;
            }
            var lang = string.IsNullOrEmpty(GetParameters("language")) ? "cn" : GetParameters("language");
            if (!BusinessOldVerification.Authe(this, flag))
            {
                throw new RenrinexException(XMLAPI.langs(lang, "userMessage2"));
            }//权限判断

            var list = new serviceProvidersBll().ServiceProviders(macid, lat, lng, range);

            // The response holds a fixed successQuery message and an empty result field.
            return new { success = "true", info = XMLAPI.langs(lang, "successQuery"), status = "0", result = "" };
        }
    }
}
