/*
 * Wraps calls to a remote account service whose base address, token server and app credentials
 * come from Config. Each public method builds a URL under Website, gets a new OAuth2 client from
 * GetToken and sends one GET or POST. Recharge and Expend send a JSON body and deserialize the
 * reply as a string. GetOrderState and GetBill return the raw reply text, and GetBalance parses
 * the reply as an integer. Amounts are unsigned integers; callers in this code divide them by 100
 * for display, so they are in hundredths of a unit.
 */
using System;
using Raldatro.FastTransaction.Communication.Data;
using Raldatro.FastTransaction.Data;
using Raldatro.Framework.Http;
using Raldatro.Framework.Http.WebApi;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Log;

namespace Raldatro.GpsBasicsBll.CoinSyatems
{
    public class CoinSystem
    {
        private string Website { get; set; }
        private string TokenServerUrl { get; set; }
        private string AppId { get; set; }
        private string AppKey { get; set; }

        public CoinSystem()
        {
            // If reading a Config value throws, the error is logged and construction still
            // completes, and the properties not yet assigned stay null.
            try
            {
                this.Website = Config.CoinSystemWebsite;
                this.TokenServerUrl = Config.TokenServerUrl;
                this.AppId = Config.RechargeSystemAppId;
                this.AppKey = Config.RechargeSystemAppKey;
            }
            catch {
                Logger.ErrorFormat("财务系统配置缺失,At CoinSystem！AppSettings[Website,TokenServerUrl,AppId,AppKey]");
            }
        }

        /// <summary>
        /// Each call creates a new ClientTokenHolder and requests a token from TokenServerUrl with
        /// AppId and AppKey, so every public method fetches its own token. The returned client
        /// sends JSON.
        /// </summary>
        private OAuth2Restful GetToken()
        {
            var tokenProvider = new ClientTokenHolder();
            var token = tokenProvider.RequestToken(this.TokenServerUrl, this.AppId, this.AppKey);
            var settings = new OAuth2(this.AppId, this.AppKey);
            settings.AccessToken = token.AccessToken;
            OAuth2Restful client = new OAuth2Restful(settings, HttpContentType.JSON);
            return client;
        }

        /// <summary>
        /// 存款
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="amout"></param>
        /// <param name="OrderId"></param>
        /// <param name="remark"></param>
        /// <returns></returns>
        public string Recharge(Guid userId, uint amout, string OrderId, string remark)
        {
            // OrderId is passed through as the outer order id, so the caller chooses it;
            // CLBRechargeServerBll passes a fresh GUID.
            string url = string.Format("{0}/Api/{1}", this.Website, "Recharge");
            var data = new RechargeData();
            data.AccountId = userId;
            data.Amount = amout;
            // Guid.Parse throws FormatException if RechargeSystemId is not a valid GUID; Expend
            // uses the same id.
            data.OuterSystemId = Guid.Parse(Config.RechargeSystemId);
            data.OuterOrderId = OrderId;
            data.Remark = remark;
            string result = GetToken().Post(new Uri(url), data.ToJson());
            // The reply body is deserialized as a JSON string value instead of being returned raw.
            return result.ToObject<string>();
        }

        /// <summary>
        /// 存款状态
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public string GetOrderState(string orderId) {
            string url = string.Format("{0}/Api/BillOrder/?id={1}", this.Website, orderId);
            // The raw reply text is returned without parsing.
            string result = GetToken().Get(new Uri(url));
            return result;
        }

        /// <summary>
        /// 消费
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="amount"></param>
        /// <param name="remark"></param>
        /// <returns></returns>
        public string Expend(Guid userId, uint amount, string remark)
        {
            string url = string.Format("{0}/Api/{1}", this.Website, "Expend");
            var data = new ExpendData();
            data.AccountId = userId;
            data.OuterSystemId = Guid.Parse(Config.RechargeSystemId);
            // Unlike Recharge, this method makes the outer order id itself: a new GUID in "n"
            // format, 32 hex digits without hyphens, so each call is a distinct order.
            data.OuterOrderId = Guid.NewGuid().ToString("n");
            data.Remark = remark;
            data.Amount = amount;
            string result = GetToken().Post(new Uri(url), data.ToJson());
            return result.ToObject<string>();
        }

        /// <summary>
        /// 获取交易流水信息
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="index"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public string GetBill(Guid userId, int index, int size)
        {
            // index and size are passed through unchanged as paging parameters; CLBGetBillsBll
            // deserializes the raw JSON reply into a BillDto.
            string url = string.Format("{0}/Api/{1}/?id={2}&index={3}&size={4}", this.Website, "Bill", userId, index, size);
            string result = GetToken().Get(new Uri(url));
            return result;
        }

        /// <summary>
        /// 获取账户余额信息
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public int GetBalance(Guid userId)
        {
            string url = string.Format("{0}/Api/{1}/?accountId={2}", this.Website, "Balance", userId);
            string result = GetToken().Get(new Uri(url));
            Logger.DebugFormat("获取余额：{0}",result);
            // int.Parse throws if the reply is anything other than a plain integer; a reply of
            // "2550" gives 2550.
            return int.Parse(result);
        }
    }
}
