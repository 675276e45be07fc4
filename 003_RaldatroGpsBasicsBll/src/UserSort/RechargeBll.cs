/*
 * Starts a WeiXin NATIVE payment that recharges alarm notifications for an existing account.
 * Recharge first checks that the account exists. It then builds a unified order with a fixed body
 * and product id, whose notification goes to Notify_Url.aspx on the current request's scheme, host
 * and port. It logs the reply, and on success stores an unpaid PaymentsInfo tagged with the
 * alarmNotify attach value. The trade number and code_url go back through ref parameters, and
 * GetAddressIP gives the order's terminal IP.
 */
using Raldatro.Framework.Infrastructure.Extend;
using Raldatro.Framework.Log;
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Payments;
using Raldatro.GpsModel.WeiXin;
using Raldatro.LocationService.Infrastructure;
using Raldatro.OpenApi.WeiXin.Extended.Data;
using System;
using System.Linq;
using System.Net;
using System.Web;


namespace Raldatro.GpsBasicsBll.UserSort
{
    public class RechargeBll
    {
        /// <summary>
        /// Written to the stored payment's Attach; unlike the body text, it is not put into the
        /// unified order request.
        /// </summary>
        private const string alarmNotifyTips = "alarmNotify";

        /// <summary>充值
        /// 
        /// </summary>
        /// <param name="sortId">账号ID</param>
        /// <param name="amount">金额</param>
        /// <param name="errorCode">错误代码ID</param>
        /// <param name="errorInfo">错误代码描述</param>
        /// <returns></returns>
        public bool Recharge(Guid sortId, int amount, string appId, ref int errorCode, ref string errorInfo, ref string orderNumber, ref string payUrl)
        {
            // Needs a current HttpContext and a token record for appId with a UserId. errorCode
            // and errorInfo are set only for a missing account; a refused payment returns false
            // and leaves them untouched.
            var client = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserSortRepository = client.CreateGpsUserSort();

            var weiXinTokenInfoRepository = client.CreateWeiXinTokenInfo();
            var weiXinTokenInfo = weiXinTokenInfoRepository.Query().FirstOrDefault(c => c.Id == appId);

            // For a missing account, errorCode is 0 with a message, and the payment API is never
            // called.
            GpsUserSort sort = gpsUserSortRepository.Load(sortId);
            if (sort == null)
            {
                errorCode = 0;
                errorInfo = "账号不存在";
                return false;
            }
            var context = HttpContext.Current;
            var serviceIp = string.Format("{0}://{1}:{2}", context.Request.Url.Scheme, context.Request.Url.Host, context.Request.Url.Port);


            var outTradeNo = Guid.NewGuid().ToString("n");

            var weiXinPayment = new OpenApi.WeiXin.Extended.Payment.PlaceAnOrder(weiXinTokenInfo.Key, weiXinTokenInfo.Mch_id);
            var weixinArg = new UnifiedorderParam()
            {
                appid = weiXinTokenInfo.Id,
                mch_id = weiXinTokenInfo.Mch_id,
                nonce_str = Guid.NewGuid().ToString("n"),
                body = "报警通知充值",
                out_trade_no = outTradeNo,
                total_fee = amount,
                spbill_create_ip = GetAddressIP(),//终端IP
                trade_type = "NATIVE",  //交易类型
                notify_url = serviceIp+@"/Notify_Url.aspx", //通知地址
                product_id = "12235413214"
            };
            UnifiedorderReturn weixinReturnData = weiXinPayment.Unifiedorder(weixinArg);
            weixinReturnData.sign = weiXinPayment.CreateSign(weixinReturnData);
            // Logs the whole reply at debug level, including the sign recomputed on the line
            // above.
            Logger.Debug(weixinReturnData.ToJson());


            IRepositoryLoad<PaymentsInfo, string> paymentsRepository;
            PaymentsInfo payment;
            // Both codes must be SUCCESS before any payment record is stored.
            if (weixinReturnData.result_code == "SUCCESS" && weixinReturnData.return_code == "SUCCESS")//返回状态码
            {
                paymentsRepository = client.CreatePaymentsInfo();
                // UserId is the recharged account, the owning account comes from the token's
                // UserId, and TerminalType is Web.
                payment = new PaymentsInfo() { Id = outTradeNo, TotalFee = amount, UserId =sortId,AccounOfId= weiXinTokenInfo.UserId.Value, Body = "报警通知充值", Attach= alarmNotifyTips, CommodityType = CommodityTypeEnum.AlarmNotify, TerminalType = TerminalTypeEnum.Web, TradeState = TradeType.NOTPAY };
                paymentsRepository.Set(payment, TimeSpan.FromHours(2));

                var rowSaveChanges = client.GetUnitOfWork().Commit();
                orderNumber = outTradeNo;
                payUrl = weixinReturnData.code_url;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the last IPv4 address of the local host, or an empty string when it has none.
        /// </summary>
        private string GetAddressIP()
        {
            string AddressIP = string.Empty;
            foreach (IPAddress _IPAddress in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
            {
                if (_IPAddress.AddressFamily.ToString() == "InterNetwork")
                {
                    AddressIP = _IPAddress.ToString();
                }
            }
            return AddressIP;
        }
    }
}
