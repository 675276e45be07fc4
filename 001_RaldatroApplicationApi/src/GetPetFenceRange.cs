/*
 * Returns the circular fence of the device named by macid: its radius, its on/off state, and its
 * centre converted for the requested map type and language. The device must map to a user, and its
 * server config is loaded or created. Missing values default to zero.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Raldatro.GpsModel.Responses;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.ToolKit.GpsRepair;
using Raldatro.XMLSystem;
using Raldatro.GpsModel.States;
using Raldatro.Framework.Log;
using Raldatro.GpsModel;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api
{
    [VerifyAuth(true)]
    public class GetPetFenceRange : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetPetFenceRange;
            }
        }
        /// <summary>
        /// Obsolete with error set to true makes a direct call to this method through
        /// GetPetFenceRange a compile error.
        /// </summary>
        [Obsolete("换取圆形围栏", true)]
        protected override object HandleRequest()
        {

            GpsUserServerConfigBll gpsUserServerConfigBll = new GpsUserServerConfigBll();


            string macid = GetParameters("macid");
            var user = new GpsUserBll().LoadByMacid(macid);
            if (user == null)
                return Response.Fail("Fail", 500);

            List<object> gpsdata = new List<object>();
            string language = LogingSession.language;
            string mapType = GetParameters("mapType");
            double lat = 0.0;
            double lon = 0.0;
            GpsUserServerConfig gpsUserServerConfig = gpsUserServerConfigBll.LoadOrAdd(macid);
            if (gpsUserServerConfig.Protec == null)
            {
                gpsUserServerConfig.Protec = new Protection();
            }
            // A null latitude or longitude falls back to 0, so an unset centre is converted from
            // 0,0.
            lat = gpsUserServerConfig.Protec.Lat ?? 0;
            lon = gpsUserServerConfig.Protec.Lon ?? 0; 

            // LatLongToMars takes longitude first, then latitude, and the result replaces both
            // values.
            Raldatro.Framework.ToolKit.GpsRepair.PointD RepairData = Raldatro.GpsBasicsBll.Revision.LatLongToMars(lon,lat, mapType, language);
            lon = RepairData.Longitude;
            lat = RepairData.Latitude;

            gpsdata.Add(
                new
                {
                    defenceRad = gpsUserServerConfig.Protec.Radius ?? 0,
                    defenceStatus = gpsUserServerConfig.Protec.ProtectionSwitch == true ? 1 : 0,
                    defenceLat = lat,
                    defenceLon = lon
                }
             );


            return Response.Success("Success", gpsdata);

        }
    }
}
