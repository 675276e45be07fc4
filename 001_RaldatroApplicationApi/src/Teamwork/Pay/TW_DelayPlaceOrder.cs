/*
 * Creates a payment order for an extended-warranty product by binding the request to
 * TW_DelayPlaceOrderDto and passing it to TW_DelayBll.Unifiedorder.
 */
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Teamwork.Pay;
using Raldatro.LocationService.Dtos.Teamwork.Pay;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api.Teamwork.Pay
{
    /// <summary>
    /// 生成延保产品支付订单
    /// </summary>
    [VerifyAuth]
    public class TW_DelayPlaceOrder : ResponseOutput
    {
        /// <summary>
        /// 方法名
        /// </summary>
        public override MethodEnum Method { get { return MethodEnum.TW_DelayPlaceOrder; } }

        protected override object HandleRequest()
        {
            var dto = GetParameters<TW_DelayPlaceOrderDto>();
            object info = new TW_DelayBll().Unifiedorder(dto);
            // A null result from Unifiedorder becomes a 500 failure; any other object is returned
            // as success data.
            if (info == null) return Response.Fail("", 500);
            return Response.Success(info);
        }
    }
}
