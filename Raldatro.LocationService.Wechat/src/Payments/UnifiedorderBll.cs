using System;
using System.Linq;
using Raldatro.GpsModel.Payments;
using Raldatro.LocationService.Dtos.Teamwork.Pay;
using Raldatro.LocationService.Dtos.WeiXinDtos;
using Raldatro.LocationService.Infrastructure;
using Raldatro.OpenApi.WeiXin.Extended;
using Raldatro.OpenApi.WeiXin.Extended.Data;
using Raldatro.OpenApi.WeiXin.Extended.Payment;

namespace Raldatro.LocationService.Wechat.Payments
{
    /// <summary>
    /// 公众号统一下单(不需登录 mds)
    /// </summary>
    public class UnifiedorderBll
    {
        /// <summary>
        /// Places the order with the payee account's merchant, keeps it for two hours as an unpaid
        /// payment and returns what the client needs to pay it; null when the account is unknown or
        /// the payment server refuses the order.
        /// </summary>
        public object Unifiedorder(WeiXinUnifiedorderDto dto)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var payeeAppId = string.IsNullOrEmpty(dto.SpecialPayeeAppid) ? dto.appid : dto.SpecialPayeeAppid;
            var tokenInfo = factory.CreateWeiXinTokenInfo().Query().FirstOrDefault(c => c.Id == payeeAppId);
            if (tokenInfo == null)
                return null;

            var orderId = Guid.NewGuid().ToString("N");
            var tradeType = string.IsNullOrEmpty(dto.TerminalType) ? "JSAPI" : dto.TerminalType.ToUpper();
            var server = new PlaceAnOrder(tokenInfo.Key, tokenInfo.Mch_id);
            var order = server.Unifiedorder(new UnifiedorderParam
            {
                appid = tokenInfo.Id,
                mch_id = tokenInfo.Mch_id,
                nonce_str = Guid.NewGuid().ToString("N"),
                body = dto.Body,
                attach = dto.Attach,
                out_trade_no = orderId,
                total_fee = dto.TotalFee,
                notify_url = dto.Notify_Url,
                trade_type = tradeType,
                product_id = dto.ProductId,
                openid = tradeType == "JSAPI" ? dto.openid : null
            });
            if (order.return_code != "SUCCESS" || order.result_code != "SUCCESS")
                return null;

            CommodityTypeEnum commodityType;
            Enum.TryParse(dto.CommodityType, true, out commodityType);
            TerminalTypeEnum terminalType;
            Enum.TryParse(dto.TerminalType, true, out terminalType);
            // TradeState keeps its first value: not paid yet.
            factory.CreatePaymentsInfo().Set(new PaymentsInfo
            {
                Id = orderId,
                UserId = dto.UserId,
                AccounOfId = tokenInfo.UserId ?? Guid.Empty,
                Attach = dto.Attach,
                Body = dto.Body,
                CommodityType = commodityType,
                ProductId = dto.ProductId,
                TerminalType = terminalType,
                TotalFee = dto.TotalFee
            }, TimeSpan.FromHours(2));
            factory.GetUnitOfWork().Commit();

            var result = new PayRequestResultModel { OrderId = orderId };
            var timeStamp = new MessageServerMultiple().GetNowInt().ToString();
            if (tradeType == "JSAPI")
            {
                var info = new JSAPIInfo
                {
                    appId = tokenInfo.Id,
                    nonceStr = Guid.NewGuid().ToString("N"),
                    package = "prepay_id=" + order.prepay_id,
                    signType = "MD5",
                    timeStamp = timeStamp
                };
                info.paySign = server.CreateSign(info);
                result.JSAPIData = info;
            }
            else if (tradeType == "APP")
            {
                var info = new APPInfo
                {
                    appid = tokenInfo.Id,
                    partnerid = tokenInfo.Mch_id,
                    prepayid = order.prepay_id,
                    package = "Sign=WXPay",
                    noncestr = Guid.NewGuid().ToString("N"),
                    timestamp = timeStamp
                };
                info.sign = server.CreateSign(info);
                result.APPData = info;
            }
            else
            {
                result.CodeUrl = order.code_url;
            }
            return result;
        }
    }
}
