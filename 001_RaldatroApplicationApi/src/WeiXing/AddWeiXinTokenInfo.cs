/*
 * Stores a WeiXin token record. The "data" parameter is converted by ToObject into a
 * WeiXinTokenInfoDto and passed to AddWeiXinTokenInfoBll, whose boolean result selects an empty
 * success or a failure with code 500.
 */
using System.Web;
using Raldatro.GpsBasicsBll.WeiXin;
using Raldatro.LocationService.Dtos.WeiXinDtos;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api.WeiXing
{
    [VerifyAttribute.VerifyAuth(true)]
    public class AddWeiXinTokenInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.AddWeiXinTokenInfo; }
        }

        protected override object HandleRequest()
        {
            var AddWeiXinTokenInfoBll = new AddWeiXinTokenInfoBll();
            var weiXinTokenInfoDto = GetParameters("data").ToObject<WeiXinTokenInfoDto>();
            if (AddWeiXinTokenInfoBll.AddWeiXinTokenInfo(weiXinTokenInfoDto))
                return Response.Success("");
            return Response.Fail("", 500);
        }
    }
}
