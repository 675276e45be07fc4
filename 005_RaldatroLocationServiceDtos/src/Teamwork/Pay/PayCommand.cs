/*
 * Models for starting a payment and returning what the client needs to complete it.
 * PayRequestResultModel reports success or a failure message, then carries one launch form: a
 * JSAPI package, an APP package or a code URL. TW_DelayGetGoodsDto and TW_DelayPlaceOrderDto
 * describe a product and an order request.
 */
using System;

namespace Raldatro.LocationService.Dtos.Teamwork.Pay
{
    public class PayRequestResultModel
    {
        /// <summary>
        /// Building without arguments marks the result successful; the payment fields stay null
        /// until the caller fills one of them.
        /// </summary>
        public PayRequestResultModel()
        {
            Success = true;
        }

        /// <summary>
        /// Building with a message marks failure and stores the reason, so this path always pairs
        /// Success false with a Message.
        /// </summary>
        public PayRequestResultModel(string message)
        {
            Success = false;
            Message = message;
        }
        /// <summary>
        /// 是否获取下发参数信息成功
        /// </summary>
        public bool Success { get; set; }
        /// <summary>
        /// 失败原因
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// 给前端的JS参数
        /// </summary>
        public JSAPIInfo JSAPIData { get; set; }

        /// <summary>
        /// APP方式返回参数
        /// </summary>
        public APPInfo APPData { get; set; }

        /// <summary>
        /// 二维码地址(native方式专用)
        /// </summary>
        public string CodeUrl { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        public string OrderId { get; set; }
    }

    /// <summary>
    /// Pairs an order id with a Data string, with the same members as RechargeModel in the shop
    /// namespace.
    /// </summary>
    public class PayRequestResultModelList
    {   
        public Guid OrderId { get; set; }

        public string Data { get; set; }
    }
    /// <summary>
    /// JSAPI 调起支付数据包
    /// </summary>
    public class JSAPIInfo
    {
        /// <summary>
        /// Member names here are lower camel case, unlike the rest of the file; with name-based
        /// serialization, renaming one changes its key.
        /// </summary>
        public string nonceStr { get; set; }

        public string package { get; set; }

        public string timeStamp { get; set; }

        public string signType { get; set; }

        public string appId { get; set; }

        public string paySign { get; set; }
    }

    /// <summary>
    /// APP方式调起支付数据包
    /// </summary>
    public class APPInfo
    {
        /// <summary>
        /// Key names and casing differ from JSAPIInfo, for example appid against appId and noncestr
        /// against nonceStr, so the two packages cannot share one mapping.
        /// </summary>
        public string appid { get; set; }

        public string partnerid { get; set; }

        public string prepayid { get; set; }

        public string @package { get; set; }

        public string noncestr { get; set; }

        public string timestamp { get; set; }

        public string sign { get; set; }
    }
    /// <summary>
    /// 延保一期 获取产品的信息
    /// </summary>
    public class TW_DelayGetGoodsDto
    {
        public Guid Id { get; set; }
        public Guid PackageId { get; set; }
        public string Name { get; set; }
        public int Price { get; set; }
        public int Data { get; set; }
        public int Index { get; set; }
    }

    /// <summary>
    /// 延保一期 进行下单
    /// </summary>
    public class TW_DelayPlaceOrderDto
    {
        /// <summary>
        /// Order request: product and package ids, the payer's appid and openid, the amount as an
        /// int TotalFee, and the callback address in Notify_Url.
        /// </summary>
        public Guid ProductId { get; set; }
        public Guid PackageId { get; set; }
        public string appid { get; set; }
        public string openid { get; set; }
        public Guid UserId { get; set; }
        public int TotalFee { get; set; }
        public string Body { get; set; }
        public string CommodityType { get; set; }
        public string TerminalType { get; set; }
        public string Attach { get; set; }
        public string Notify_Url { get; set; }
    }
}
