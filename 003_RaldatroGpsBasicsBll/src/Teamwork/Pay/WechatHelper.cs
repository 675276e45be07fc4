/*
 * Places a WeChat Pay unified order for a merchant config and turns the reply into what the client
 * needs to pay: signed JSAPI parameters, signed APP parameters, or the NATIVE code URL. It must be
 * called inside an ASP.NET request, because HttpContext.Current supplies the callback address.
 */
using Raldatro.LocationService.Dtos.Teamwork.Pay;
using Raldatro.OpenApi.WeiXin.Extended.Data;
using Raldatro.OpenApi.WeiXin.Extended.Payment;
using Raldatro.GpsModel.VerifyMessage;
using System;
using System.Web;
using Raldatro.OpenApi.WeiXin.Extended;

namespace Raldatro.GpsBasicsBll.Teamwork.Pay
{
    /// <summary>
    /// 微信帮助类
    /// </summary>
    public class WechatHelper
    {

        /// <summary>
        /// 请求结果
        /// </summary>
        /// <param name="totalFee">总价格</param>
        /// <param name="name">商品</param>
        /// <param name="orderId">订单号</param>
        /// <param name="config">配置参数</param>
        /// <returns></returns>
        public PayRequestResultModel Request(int totalFee, string name, Guid orderId, PaymentConfig config, PayType payType, string openId = null)
        {
            // Only configs with PayType 1 are accepted; any other value throws ArgumentException
            // before a request is built.
            if (config.PayType != 1) throw new ArgumentException("类型不对", nameof(config));

            var nonce = Guid.NewGuid().ToString("N");//微信随机字符串每次请求必须变动，否则会下单失败
            var product_id = Guid.NewGuid().ToString("N");
            var context = HttpContext.Current;
            // The notify_url base reuses the incoming request's scheme, host and port, so WeChat
            // calls back to the host the order was placed from.
            var address = $"{context.Request.Url.Scheme}://{ context.Request.Url.Host}:{ context.Request.Url.Port}";

            // time_expire is local time plus five minutes and one second, in yyyyMMddHHmmss form.
            // out_trade_no is the order Guid as 32 hex digits, the same form TW_DelayBll stores.
            var post_data = new UnifiedorderParam
            {
                appid = config.AppId,
                attach = "",
                time_expire = DateTime.Now.AddMinutes(5).AddSeconds(1).ToString("yyyyMMddHHmmss"),
                mch_id = config.MerchantsId,//商户
                total_fee = totalFee,
                trade_type = payType.ToString(),
                nonce_str = nonce,
                body = string.IsNullOrEmpty(name) ? "无" : name,
                notify_url = $"{address}{"/Payment_Callback.aspx"}",
                out_trade_no = orderId.ToString("N"),
                product_id = product_id,
            };
            if (payType == PayType.JSAPI)
            {
                // JSAPI payments need the payer's openid, so a missing one throws before the order
                // is sent.
                if (String.IsNullOrEmpty(openId)) throw new ArgumentNullException(nameof(openId));
                post_data.openid = openId;
            }
            var result = new PlaceAnOrder(config.PayKey, config.MerchantsId).Unifiedorder(post_data);
            // Both codes must be SUCCESS: return_code reports the call itself and result_code the
            // business outcome.
            if (result.return_code == "SUCCESS" && result.result_code == "SUCCESS")
            {
                var list = new PayRequestResultModel
                {
                    OrderId = orderId.ToString("N"),
                };
                if (payType == PayType.JSAPI)
                {
                    var info = new JSAPIInfo()
                    {
                        nonceStr = Guid.NewGuid().ToString("N"),
                        package = $"prepay_id={result.prepay_id}",
                        timeStamp = new MessageServerMultiple().GetNowInt().ToString(),
                        signType = "MD5",
                        appId = config.AppId,
                    };
                    var Infoparse = new PaymentSign();
                    // paySign is assigned only after the other fields have been signed with MD5
                    // and the PayKey.
                    var paysign = Infoparse.CreateSign<JSAPIInfo>(info, config.PayKey);
                    info.paySign = paysign;
                    list.JSAPIData = info;
                }
                else  if (payType == PayType.APP)
                {
                    // APP payments use the fixed package value Sign=WXPay and a fresh nonce, and
                    // are signed with the same PayKey into sign.
                    var info = new APPInfo()
                    {
                        appid = config.AppId,
                        partnerid = config.MerchantsId,
                        prepayid = result.prepay_id,
                        package = $"Sign=WXPay",
                        noncestr = Guid.NewGuid().ToString("N"),
                        timestamp = new MessageServerMultiple().GetNowInt().ToString()
                    };
                    var Infoparse = new PaymentSign();
                    var paysign = Infoparse.CreateSign<APPInfo>(info, config.PayKey);
                    info.sign= paysign;
                    list.APPData = info;
                }
                else {
                    // Any other trade type, here NATIVE, returns the code_url from the reply.
                    list.CodeUrl= result.code_url;
                }
                return list;
            }
            else
            {
                throw new ArgumentException($"微信支付下单失败 {result.return_code}:{result.return_msg} result:{result.result_code }");
            }
        }

        /// <summary>
        /// 支付方式
        /// </summary>
        public enum PayType
        {
            /// <summary>
            /// Member names are sent as trade_type through ToString, so they must stay spelled as
            /// WeChat's trade types.
            /// </summary>
            JSAPI = 0x00,
            NATIVE = 0x01,
            APP=0x02
        }
    }
}
