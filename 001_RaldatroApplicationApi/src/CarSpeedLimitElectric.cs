/*
 * Returns a constant overspeed warning value of 120 inside the standard success response. No
 * request parameter, session field or stored setting changes the value sent to the authenticated
 * caller.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 车辆超速警示值
    /// </summary>
    [VerifyAuth(true)]
    public class CarSpeedLimitElectric : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.CarSpeedLimitElectric; }
        }
        
        protected override object HandleRequest()
        {
            return Response.Success("", new
            {
                CarSpeedLimitElectric = 120
            });
        }
    }
}
