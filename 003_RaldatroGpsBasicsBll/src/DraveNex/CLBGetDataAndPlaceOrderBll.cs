/*
 * Builds a unified order request for an in-app recharge and passes it to UnifyOrderBll, which
 * returns the payment result.
 */
using Raldatro.LocationService.Dtos.UserSort;
using System;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    /// <summary>
    /// 获取数据资料并下单
    /// </summary>
    public class CLBGetDataAndPlaceOrderBll
    {
        public WeChatPayResultDto CLBGetDataAndPlaceOrder(int totalFee, Guid login_id, string appName)
        {
            //统一下单参数
            UnifyOrderDto unitfyOrderDto = new UnifyOrderDto();
            //总金额
            unitfyOrderDto.totalFee = totalFee;
            //帐号Id
            unitfyOrderDto.login_id = login_id;
            //app名称
            unitfyOrderDto.appName = appName;
            // Only totalFee, login_id and appName come from the caller. The empty attach, the
            // recharge body text, the relative callback path and the trade type APP are the same
            // for every order.
            unitfyOrderDto.attach = "";
            unitfyOrderDto.body = "充值";
            unitfyOrderDto.callbackUrl = "/CLBNotify_Url.aspx";
            unitfyOrderDto.trade_type = "APP";

            //统一下单
            WeChatPayResultDto weChatPayResultDto = new UnifyOrderBll().CLBGetDataAndPlaceOrder(unitfyOrderDto);
            return weChatPayResultDto;
        }
    }
}
