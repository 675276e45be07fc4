/*
 * Sets a delay time for one macid through SetVehicleDelayHYBll.VehicleDelay and returns that
 * call's result directly, without a Response wrapper.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;
    using Raldatro.LocationService.Infrastructure;
    using System;


    [VerifyAuthAttribute(true)]

    public class SetVehicleDelayHY : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SetVehicleDelayHY; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            // delay arrives as text and is turned into a DateTime before the call.
            DateTime delay = GetParameters("delay").GetDateTime();

            return new SetVehicleDelayHYBll().VehicleDelay(macid, delay);
        }
    }
}
