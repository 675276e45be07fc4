/*
 * Returns two fixed battery thresholds for the air conditioner to an authenticated caller. Per the
 * inline notes, above 26 it is switched on automatically and below 10 it is switched off. Nothing
 * from the request or from storage affects these values.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 空调开关电量限值()
    /// </summary>
    [VerifyAuth(true)]
    public class AirConditionerSwitchElectric : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.AirConditionerSwitchElectric; }
        }
        
        protected override object HandleRequest()
        {
            return Response.Success("", new
            {
                OnElectric=26,//高于这个电量自动开启空调
                OffElectric =10,//低于这个电量自动关闭空调
            });
        }
    }
}
