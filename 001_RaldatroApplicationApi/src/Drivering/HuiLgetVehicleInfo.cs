/*
 * Fetches vehicle information through KBallServerbll.HuiLgetVehicleInfo and returns it as success
 * data. The call takes macid first, which is the reverse of the order the two parameters are read.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Drivering;

namespace Raldatro.Application.Api.Drivering
{
    /// <summary>
    /// 获取车辆出厂信息
    /// </summary>
    [VerifyAuth(true)]
    public class HuiLgetVehicleInfo : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.HuiLgetVehicleInfo;

        protected override object HandleRequest()
        {
            string vin = GetParameters("vin");
            string macid = GetParameters("macid");

            return Response.Success("", new KBallServerbll().HuiLgetVehicleInfo(macid, vin));
        }
    }
}
