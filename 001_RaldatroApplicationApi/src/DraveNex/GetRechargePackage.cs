/*
 * Returns the fixed recharge package prices 5, 15 and 50 without login. The list exists only in
 * this array, so changing the packages means editing it here.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// 获取充值套餐
    /// </summary>
    [VerifyAuth(false)]
    public class GetRechargePackage : ResponseOutput
    {
        public override MethodEnum Method { get { return MethodEnum.GetRechargePackage; } }
        protected override object HandleRequest()
        {
            int[] price = new int[3] { 5, 15, 50 };
            return Response.Success("", price);
        }
    }
}
