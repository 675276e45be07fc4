/*
 * Handles paid service-extension orders. GetGoods resolves a user's device model to a product and
 * lists its packages. Unifiedorder checks the chosen package and price, asks WechatHelper for a
 * WeChat Pay order, then stores the pending payment and the order record.
 * GetShopMallsRechargeState reads a stored order back by id. All repositories come from the
 * IRepositoryFactory obtained through ServiceLocator.
 */
using Raldatro.LocationService.Dtos.Teamwork.Pay;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel.States;
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.GpsModel;
using Raldatro.GpsModel.VerifyMessage;
using Raldatro.GpsModel.WeiXin;
using Raldatro.GpsModel.Payments;
using Raldatro.GpsBasicsBll.UserInfo;
using Newtonsoft.Json;

namespace Raldatro.GpsBasicsBll.Teamwork.Pay
{
    public class TW_DelayBll
    {
        /// <summary>
        /// 获取充值商品列表
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="apply"></param>
        /// <returns></returns>
        public List<TW_DelayGetGoodsDto> GetGoods(Guid userId, string apply)
        {
            var list = new List<TW_DelayGetGoodsDto>();
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var userInfo = new GpsUserBll().LoadById(userId);
            // An unknown user, or a user whose macid has no equipment, gives an empty list, not
            // null.
            if (userInfo == null) return list;
            var model = new GpsEquipmentBll().LoadOrDefault(userInfo.macid);
            if (model == null) return list;
            var macName = model.macname;
            var payMamaer = factory.CreatePaymentManage();
            var productInfo = payMamaer.Query().Where(o => o.Model == macName).FirstOrDefault();
            if (productInfo == null)
            {
                // Products are matched on the device's macname; when none matches, the product
                // whose Model is "system" is the fallback.
                productInfo = payMamaer.Query().Where(o => o.Model == "system").FirstOrDefault();
            }
            if (productInfo != null && productInfo.Packages.Count > 0)
            {
                foreach (var product in productInfo.Packages)
                {
                    list.Add(new TW_DelayGetGoodsDto()
                    {
                        Id = productInfo.Id,
                        PackageId = product.Id,
                        Index = product.Sort,
                        Name = product.PackageName,
                        Price = product.Price,
                        Data = product.Service
                    });
                }
                // Packages are sorted by their Sort value, so a package with Sort 1 comes before
                // one with Sort 2 whatever order the product stores them in.
                return list.OrderBy(o => o.Index).ToList();
            }
            else
            {
                return list;
            }
        }
        /// <summary>
        /// 统一下单
        /// </summary>
        /// <param name="orderDto"></param>
        /// <returns></returns>
        public object Unifiedorder(TW_DelayPlaceOrderDto orderDto)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var payMamaer = factory.CreatePaymentManage();//体系商品
            var orderId = Guid.NewGuid();
            //检索支付产品;
            var product = payMamaer.Load(orderDto.ProductId);
            // Every failed check returns null instead of throwing: an unknown product, an unknown
            // package, a TotalFee that differs from the package price, or no payment config for
            // the given appid.
            if (product == null) return null;
            var package = product.Packages.FirstOrDefault(o => o.Id == orderDto.PackageId);
            if (package == null || orderDto.TotalFee != package.Price) return null;
            var paymentConfigRepository = factory.CreatePaymentConfig();//配置支付
            var paymentConfig = paymentConfigRepository.Query().FirstOrDefault(o => o.AppId == orderDto.appid);//支付商户信息
            if (paymentConfig == null) return null;
            var paymentsInfo = factory.CreatePaymentsInfo();
            // An empty TerminalType defaults to Web. Other values are parsed by name ignoring
            // case, and an unknown name makes Enum.Parse throw.
            var terminal = string.IsNullOrEmpty(orderDto.TerminalType) ? TerminalTypeEnum.Web : (TerminalTypeEnum)Enum.Parse(typeof(TerminalTypeEnum), orderDto.TerminalType, true);
            // The price is sent and stored multiplied by 100, the fen unit WeChat Pay uses for
            // total_fee, so a price of 30 becomes 3000.
            var paymentsinfo = new PaymentsInfo()
            {
                Attach = orderDto.Attach,
                Body = orderDto.Body,
                CommodityType = CommodityTypeEnum.Payments,
                Id = orderId.ToString("n"),
                ProductId = orderDto.ProductId.ToString("n"),
                AccounOfId = orderDto.UserId,
                PackageId = orderDto.PackageId.ToString("n"),
                TerminalType = terminal,
                TotalFee = orderDto.TotalFee * 100,
                UserId = orderDto.UserId,
                TradeState = TradeType.NOTPAY,
            };
            // This request runs before anything is saved, so when WechatHelper throws, no payment
            // or order record is written. CommodityType must exactly name a PayType member: JSAPI,
            // NATIVE or APP.
            var result = new WechatHelper().Request(orderDto.TotalFee * 100, orderDto.Body, orderId, paymentConfig, (WechatHelper.PayType)Enum.Parse(typeof(WechatHelper.PayType), orderDto.CommodityType), orderDto.openid);
            var repository = factory.CreateDelayPlaceOrder();
            var m = new DelayPlaceOrder()
            {
                Attach = orderDto.Attach,
                Body = orderDto.Body,
                CommodityType = CommodityTypeEnum.Payments,
                Id = orderId.ToString("n"),
                ProductId = orderDto.ProductId.ToString("n"),
                AccounOfId = orderDto.UserId,
                PackageId = orderDto.PackageId.ToString("n"),
                TerminalType = default(TerminalTypeEnum),
                TotalFee = orderDto.TotalFee * 100,
                UserId = orderDto.UserId,
                StateType = StateType.Waiting,
            };
            // The payment record is written with a two-hour TimeSpan, then the order row is
            // inserted and committed through the unit of work. Both records use orderId in "n"
            // format.
            paymentsInfo.Set(paymentsinfo, new TimeSpan(2, 0, 0));
            repository.Insert(m);
            factory.GetUnitOfWork().Commit();
            var list = new PayRequestResultModelList
            {
                OrderId = orderId,
            };
            // Data carries the client payload for the trade type: JSON of the JSAPI or APP
            // parameters, otherwise the NATIVE code URL.
            if (result.JSAPIData != null)
            {
                list.Data = JsonConvert.SerializeObject(result.JSAPIData);
            }
            else if (result.APPData != null)
            {
                list.Data = JsonConvert.SerializeObject(result.APPData);
            }
            else
            {
                list.Data = result.CodeUrl;
            }
            return list;
        }
        /// <summary>
        /// 获取充值状态
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public object GetShopMallsRechargeState(string orderId)
        {
            //商店充值
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateDelayPlaceOrder();
            var order = repository.Load(orderId);
            if (order == null) return null;
            // Returns a copy of the stored order with StateType rendered as the state string, or
            // null when the id is unknown.
            var result = new DelayPlaceOrder()
            {
                AccounOfId = order.AccounOfId,
                AddTime = order.AddTime,
                AppName = order.AppName,
                Attach = order.Attach,
                Body = order.Body,
                CommodityType = order.CommodityType,
                EndTime = order.EndTime,
                Id = order.Id,
                PackageId = order.PackageId,
                ProductId = order.ProductId,
                TerminalType = order.TerminalType,
                TotalFee = order.TotalFee,
                state = order.StateType.ToString(),
                UserId = order.UserId,
            };
            return result;
        }
    }
}
