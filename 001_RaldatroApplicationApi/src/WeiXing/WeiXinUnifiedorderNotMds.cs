/*
 * Places a WeChat unified order the same way as the authenticated variant, but this class carries
 * no VerifyAuth attribute. The product id is a freshly generated Guid, and no SpecialPayeeAppid is
 * passed.
 */
using System;
using Raldatro.LocationService.Wechat.Payments;
using Raldatro.LocationService.Dtos.WeiXinDtos;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api.WeiXing
{
    public class WeiXinUnifiedorderNotMds : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.WeiXinUnifiedorderNotMds; }
        }
        protected override object HandleRequest()
        {
            // ProductId is a new Guid in N format, 32 hex digits without hyphens, so every request
            // carries a different product id.
            var unifiedorderDto = new LocationService.Dtos.WeiXinDtos.WeiXinUnifiedorderDto()
            {
                appid = GetParameters("appid"),
                Attach = GetParameters("Attach"),
                Body = GetParameters("Body"),
                CommodityType = GetParameters("CommodityType"),
                openid = GetParameters("openid"),
                ProductId = Guid.NewGuid().ToString("N"),
                TerminalType = GetParameters("TerminalType"),
                TotalFee = int.Parse(GetParameters("TotalFee")),
                UserId = this.LogingSession.id,
                Notify_Url = GetParameters("Notify_Url")
            };
            LocationService.Wechat.Payments.UnifiedorderBll ubll = new LocationService.Wechat.Payments.UnifiedorderBll();
            object json = ubll.Unifiedorder(unifiedorderDto);
            if (json == null)
                return Response.Fail("", 500);
            return Response.Success(json);
        }
    }
}
