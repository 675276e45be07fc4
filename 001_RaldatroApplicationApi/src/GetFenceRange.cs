/*
 * Reports the geofence radius for the device named by the macid parameter. The device must resolve
 * to a user through GpsUserBll.LoadByMacid, or the call fails with code 500. Its server config is
 * then loaded or created, and the Protec radius is returned as the only element of a list.
 */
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
    public class GetFenceRange : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetFenceRange;
            }
        }

        protected override object HandleRequest()
        {

            GpsUserServerConfigBll gpsUserServerConfigBll = new GpsUserServerConfigBll();


            string macid = GetParameters("macid");
            var user = new GpsUserBll().LoadByMacid(macid);
            if (user == null)
                return Response.Fail("Fail", 500);

            GpsUserServerConfig gpsUserServerConfig = gpsUserServerConfigBll.LoadOrAdd(macid);
            if (gpsUserServerConfig.Protec == null)
            {
                // A config with no Protection object gets an empty one, so reading Radius below
                // does not dereference null. Nothing here saves that object.
                gpsUserServerConfig.Protec = new Protection();
            }


            List<object> result = new List<object>();

            result.Add(
                new
                {
                    defenceRad = gpsUserServerConfig.Protec.Radius
                }
            );


            return Response.Success("Success",result);


        }
    }
}
