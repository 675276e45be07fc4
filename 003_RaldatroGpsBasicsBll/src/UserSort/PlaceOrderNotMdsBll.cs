/*
 * Creates a NATIVE-type WeiXin payment order for a product the caller names, and records it as
 * unpaid. PlaceOrderNotMds looks up the merchant key and merchant id by appid. It sends a unified
 * order whose notification goes to Notify_Url_Normal.aspx on the current request's host. When both
 * reply codes are SUCCESS, it stores a PaymentsInfo keyed by the generated trade number and
 * returns that number and the reply's code_url through ref parameters. GetAddressIP supplies the
 * order's terminal IP.
 */
using Raldatro.Framework.Infrastructure.Extend;
using Raldatro.Framework.Repositories;
using Raldatro.Framework.ToolKit;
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
    public class PlaceOrderNotMdsBll
    {
        /// <summary>
        /// Needs a current HttpContext and a stored token record whose Id equals appid and whose
        /// UserId has a value. serverIp is written before the order is sent, so it is set even when
        /// false is returned; orderNumber and payUrl change only on success.
        /// </summary>
        public Boolean PlaceOrderNotMds(string appid, string body, int amount, string product_id, ref string orderNumber, ref string payUrl,ref string serverIp,string attach)
        {
            var client = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserSortRepository = client.CreateGpsUserSort();

            var weiXinTokenInfoRepository = client.CreateWeiXinTokenInfo();
            var weiXinTokenInfo = weiXinTokenInfoRepository.Query().FirstOrDefault(c => c.Id == appid);

            var context = HttpContext.Current;
            // Built from the scheme and host only; the request's port is not included.
            var serviceIp = string.Format("{0}://{1}", context.Request.Url.Scheme, context.Request.Url.Host);
            serverIp = serviceIp;
            // This 32-hex-digit GUID (format n) is both the out_trade_no sent to the payment API
            // and the Id of the stored payment, which links the two.
            var outTradeNo = Guid.NewGuid().ToString("n");

            var weiXinPayment = new OpenApi.WeiXin.Extended.Payment.PlaceAnOrder(weiXinTokenInfo.Key, weiXinTokenInfo.Mch_id);
            var weixinArg = new UnifiedorderParam()
            {
                appid = weiXinTokenInfo.Id,
                mch_id = weiXinTokenInfo.Mch_id,
                nonce_str = Guid.NewGuid().ToString("n"),
                body = body,
                out_trade_no = outTradeNo,
                attach = attach,
                total_fee = amount,
                spbill_create_ip = GetAddressIP(),//终端IP
                trade_type = "NATIVE",  //交易类型
                notify_url = serviceIp+@"/Notify_Url_Normal.aspx", //通知地址

                product_id = product_id
            };
            UnifiedorderReturn weixinReturnData = weiXinPayment.Unifiedorder(weixinArg);
            weixinReturnData.sign = weiXinPayment.CreateSign(weixinReturnData);


            IRepositoryLoad<PaymentsInfo, string> paymentsRepository;
            PaymentsInfo payment;

            // Both the business result_code and the transport return_code must be SUCCESS; any
            // other reply returns false and stores nothing.
            if (weixinReturnData.result_code == "SUCCESS" && weixinReturnData.return_code == "SUCCESS")//返回状态码
            {
                paymentsRepository = client.CreatePaymentsInfo();
                // UserId is Guid.Empty because no account is passed in; the owning account is
                // taken from the token record's UserId.
                payment = new PaymentsInfo() { Id = outTradeNo, TotalFee = amount, UserId = Guid.Empty, AccounOfId=weiXinTokenInfo.UserId.Value, Body = body, Attach=attach, ProductId = product_id, CommodityType = CommodityTypeEnum.AlarmNotify,  TerminalType = TerminalTypeEnum.WeiXin, TradeState = TradeType.NOTPAY };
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
        /// Walks every address of the local host name and keeps the last IPv4 one (AddressFamily
        /// InterNetwork); returns an empty string when there is none.
        /// </summary>
        public string GetAddressIP()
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
