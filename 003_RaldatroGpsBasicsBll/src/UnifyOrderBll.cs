/*
 * Places a WeChat Pay unified order for the current HTTP request. It looks up the merchant
 * credentials by app name, then calls the order service with a notify URL built from the request's
 * scheme, host and port plus the callback path. On success it records an unpaid bill and returns a
 * signed payload the client uses to start payment. Any lookup or order failure returns null.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.Framework.Log;
using Raldatro.GpsModel.Payments;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;
using Raldatro.OpenApi.WeiXin.Extended;
using Raldatro.OpenApi.WeiXin.Extended.Data;
using Raldatro.OpenApi.WeiXin.Extended.Payment;
using System;
using System.Linq;
using System.Web;

namespace Raldatro.GpsBasicsBll
{
    public class UnifyOrderBll
    {
        public WeChatPayResultDto CLBGetDataAndPlaceOrder(UnifyOrderDto dto)
        {
            var context = HttpContext.Current;
            var url = string.Format("{0}://{1}:{2}", context.Request.Url.Scheme, context.Request.Url.Host, context.Request.Url.Port);


            // The same generated id is used as out_trade_no, the bill's Id and ProductId, and the
            // returned orderId, so a later notification can be matched to the bill.
            var orderId = Guid.NewGuid().ToString("n");

            var tokenInfo = GetWeChatTokenInfo(dto.appName);
            if (tokenInfo == null)
                return null;
            Logger.DebugFormat("下单前{0}",tokenInfo.Id);
            // Guid.Empty stands in when the token record has no UserId.
            Guid userId = tokenInfo.UserId.HasValue ? tokenInfo.UserId.Value : Guid.Empty;
            var server = new PlaceAnOrder(tokenInfo.Key, tokenInfo.Mch_id);


            Logger.DebugFormat("充值url{0}{1}",url,dto.callbackUrl);
            var resultModel = server.Unifiedorder(new UnifiedorderParam
            {
                appid = tokenInfo.Id,
                attach = dto.attach,//自定义数据
                total_fee = dto.totalFee,
                trade_type = dto.trade_type,
                nonce_str = Guid.NewGuid().ToString("n"),
                body = dto.body,
                notify_url = string.Format("{0}{1}", url, dto.callbackUrl),
                out_trade_no = orderId
            });
            Logger.DebugFormat("下单结果{0}",resultModel.ToJson());
            // Both result_code and return_code must be "SUCCESS". Only then is the bill recorded
            // and the payload signed.
            if (resultModel.result_code == "SUCCESS"
                && resultModel.return_code == "SUCCESS")
            {
                RecordingTemporaryBill(dto.attach, dto.body, orderId, dto.totalFee, dto.login_id, userId,dto.appName);

                var PayResult = WeChatPayResultReturn(server, resultModel, orderId, tokenInfo);

                return PayResult;
            }
            else
                return null;
        }

        /// <summary>
        /// The sign is computed over all the other fields, so it must be set last. Changing any
        /// field afterwards would make it invalid.
        /// </summary>
        private WeChatPayResultDto WeChatPayResultReturn(PlaceAnOrder server, UnifiedorderReturn order, string orderId, GpsModel.WeiXin.WeiXinTokenInfo tokenInfo)
        {
            var pay = new PaymentsSignDto
            {
                appid = tokenInfo.Id,
                partnerid = tokenInfo.Mch_id,

                prepayid = order.prepay_id,
                package = "Sign=WXPay",
                noncestr = Guid.NewGuid().ToString("n"),
                timestamp = new MessageServerMultiple().GetNowInt().ToString(),
            };
            //签名
            pay.sign = server.CreateSign<PaymentsSignDto>(pay);
            var PayResult = new WeChatPayResultDto
            {
                payment = pay,
                orderId = orderId
            };
            return PayResult;
        }

        /// <summary>
        /// Saves the order as a NOTPAY service bill for the WeiXin terminal.
        /// </summary>
        private void RecordingTemporaryBill(string attach, string body, string orderId, int totalFee, Guid login_id, Guid accountOfId, string appname)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = repositoryFactory.CreatePaymentsInfo();

            var paymentsInfo = new PaymentsInfo()
            {
                Attach = attach,
                Body = body,
                CommodityType = CommodityTypeEnum.Service,
                Id = orderId,
                ProductId = orderId,
                TerminalType = TerminalTypeEnum.WeiXin,
                TotalFee = totalFee,
                UserId = login_id,
                AccounOfId = accountOfId,
                TradeState = TradeType.NOTPAY,
                AppName=appname
            };
            // Set is passed a two-hour TimeSpan along with the record, and the unit of work is
            // then committed.
            rep.Set(paymentsInfo, new TimeSpan(2, 0, 0));
            repositoryFactory.GetUnitOfWork().Commit();
        }

        /// <summary>
        /// Returns the first token record whose CompanyName equals appName, or null if there is
        /// none.
        /// </summary>
        private GpsModel.WeiXin.WeiXinTokenInfo GetWeChatTokenInfo(string appName)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = repositoryFactory.CreateWeiXinTokenInfo();
            var modle = rep.Query().FirstOrDefault(c => c.CompanyName == appName);
            if (modle != null)
            { return modle; }
            else
                return null;
        }
    }
}
