/*
 * Places a payment order from request values and returns the trade number, the request URL and a
 * derived QR-code URL, or a 500 failure when the order is not placed.
 */
using Raldatro.GpsBasicsBll.UserSort;
using System;
using System.Web;

namespace Raldatro.Application.Api.userInfo
{
    [VerifyAttribute.VerifyAuth(false)]
    public class PlaceOrderNotMds : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.PlaceOrderNotMds; }
        }

        protected override object HandleRequest()
        {
            // These three strings are filled by PlaceOrderNotMds through ref parameters; only
            // tradeNo and requestUrl are used in the response.
            string goodsOutTradeNo = "";
            string tradeNo = "";
            string requestUrl = "";
            string body = GetParameters("body");
            string appId = GetParameters("appid");
            string attach = GetParameters("attach");
            // An empty amount becomes 0; any other non-numeric value makes Int32.Parse throw.
            int amount = string.IsNullOrEmpty(GetParameters("amount")) ? 0 : Int32.Parse(GetParameters("amount"));
            string packageId = GetParameters("packageid");
            PlaceOrderNotMdsBll bll = new PlaceOrderNotMdsBll();
            bool placeOrder = bll.PlaceOrderNotMds(appId, body, amount, packageId, ref goodsOutTradeNo, ref tradeNo, ref requestUrl, attach);
            // The QR-code URL appends the GetDateServices.asmx GetDate path to requestUrl, with
            // method=QRMakerUrl and the trade number as the url argument.
            if (placeOrder)
                return Response.Success(new { tradeNo = tradeNo, requestUrl = requestUrl,
                    qrcodeUrl = string.Format("{0}/GetDateServices.asmx/GetDate?method=QRMakerUrl&url={1}", requestUrl, tradeNo) });
            else
                return Response.Fail("", 500);
        }
    }
}
