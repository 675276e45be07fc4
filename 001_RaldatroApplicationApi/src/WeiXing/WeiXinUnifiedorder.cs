/*
 * Places a WeChat unified order for the signed-in user. Request parameters and the session id fill
 * a WeiXinUnifiedorderDto, which UnifiedorderBll turns into a response object. That object is
 * returned as success, or failure code 500 is returned when it is null.
 */
using Raldatro.Application.Api.VerifyAttribute;
using System.Security.Cryptography;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsBasicsBll.WeiXin;

namespace Raldatro.Application.Api.WeiXing
{
    [VerifyAuth(true)]
    public class WeiXinUnifiedorder : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.WeiXinUnifiedorder; }
        }
        protected override object HandleRequest()
        {
            // ProductId is taken from the tcId parameter, and TotalFee must be an integer or
            // int.Parse throws. SpecialPayeeAppid is filled here but not in the variant without
            // mds.
            var unifiedorderDto = new LocationService.Dtos.WeiXinDtos.WeiXinUnifiedorderDto()
            {
                appid = GetParameters("appid"),
                Attach = GetParameters("Attach"),
                Body = GetParameters("Body"),
                CommodityType = GetParameters("CommodityType"),
                openid = GetParameters("openid"),
                ProductId = GetParameters("tcId"),
                TerminalType = GetParameters("TerminalType"),
                TotalFee = int.Parse(GetParameters("TotalFee")),
                UserId = this.LogingSession.id,
                Notify_Url = GetParameters("Notify_Url"),
                SpecialPayeeAppid = GetParameters("SpecialPayeeAppid")
            };
            LocationService.Wechat.Payments.UnifiedorderBll ubll=new LocationService.Wechat.Payments.UnifiedorderBll();
            object json = ubll.Unifiedorder(unifiedorderDto);
            if (json == null)
                return Response.Fail("",500);
            return Response.Success(json);
        }
    }
}
