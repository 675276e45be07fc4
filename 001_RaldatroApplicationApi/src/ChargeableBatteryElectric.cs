/*
 * Answers the ChargeableBatteryElectric request with a fixed payload: HandleRequest reads no
 * parameters or storage and returns a success response carrying constant battery and electric
 * values.
 */
using Raldatro.LocationService.Infrastructure;
using Raldatro.XMLSystem;


namespace Raldatro.Application.Api
{
    /// <summary>
    /// 蓄电池及电机
    /// 返回参数：{ 蓄电池， 电机 }
    /// </summary>
    [VerifyAttribute.VerifyAuth(true)]
    public class ChargeableBatteryElectric : ResponseOutput
    {
        /// <summary>
        /// 获取请求类型
        /// </summary>
        /// <value>The method.</value>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.ChargeableBatteryElectric;
            }
        }
        /// <summary>
        /// 实现请求类型的处理逻辑
        /// </summary>
        /// <returns>组装好的返回参数</returns>
        protected override object HandleRequest()
        {
            // Both values are literals, so every caller gets the same numbers whatever device or
            // user is asking.
            var dto = new { battery = 22, electric = 1 };

            return Response.Success("", dto);
        }
    }
}
