/*
 * Reads a decimal amount from "totalFee" and converts it to whole hundredths. It then asks
 * CLBGetDataAndPlaceOrderBll to build a WeChat Pay order for the logged-in user and the named app,
 * and returns that order data on success.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Dtos.UserSort;
namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// 获取用户充值的信息
    /// </summary
    [VerifyAuth(true)]
    public class CLBGetDataAndPlaceOrder : ResponseOutput
    {
        public override MethodEnum Method { get { return MethodEnum.CLBGetDataAndPlaceOrder; } }
        protected override object HandleRequest()
        {
            int intErrorCode = 500;
            string strErrorMes = "";
            double totalFee = string.IsNullOrEmpty(GetParameters("totalFee")) ? 0 : double.Parse(GetParameters("totalFee"));
            // Rounding matters because 0.29 * 100 gives 28.999999999999996, which a plain cast
            // would cut to 28; rounding yields 29.
            int total_fee = (int)System.Math.Round(totalFee * 100);
            string appName = GetParameters("appName");
            CLBGetDataAndPlaceOrderBll bll = new CLBGetDataAndPlaceOrderBll();
            WeChatPayResultDto result = bll.CLBGetDataAndPlaceOrder(total_fee, LogingSession.id, appName);
            if (result != null)
            {
                return Response.Success("", result);
            }
            return Response.Fail(strErrorMes, intErrorCode);

        }
    }
}
