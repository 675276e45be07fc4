/*
 * Removes the WeChat order given by orderid through WechatRemoveOrderBll. It returns success when
 * the removal reports true and failure code 500 otherwise.
 */
using Raldatro.Application.Api.VerifyAttribute;
using System.Collections.Generic;
using System.Security.Cryptography;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsBasicsBll.WeiXin;

namespace Raldatro.Application.Api.WeiXing
{
    [VerifyAuth(true)]
    public class WeChatRemoveOrder : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.WeChatRemoveOrder;

        protected override object HandleRequest()
        {
            WechatRemoveOrderBll removebll = new WechatRemoveOrderBll();
            string orderid = GetParameters("orderid");
            if (removebll.Remove(orderid))
                return Response.Success("");
            return Response.Fail("", 500);
        }
    }
}
