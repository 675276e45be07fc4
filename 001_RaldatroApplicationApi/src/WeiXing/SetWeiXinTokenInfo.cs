/*
 * Stores WeChat token information sent as JSON in the data parameter. The text is turned into a
 * WeiXinTokenInfoDto with Extend.ToObject and saved through SetWeiXinTokenInfoBll, giving success
 * on true and failure code 500 on false.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.WeiXin;
using Raldatro.LocationService.Dtos.WeiXinDtos;
using Raldatro.LocationService.Infrastructure;
using Newtonsoft.Json.Linq;

namespace Raldatro.Application.Api.WeiXing
{
      [VerifyAuth(true)]
    public class SetWeiXinTokenInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.SetWeiXinTokenInfo;
            }
        }

        protected override object HandleRequest()
        {
            SetWeiXinTokenInfoBll setbll = new SetWeiXinTokenInfoBll();
            WeiXinTokenInfoDto data = Extend.ToObject<WeiXinTokenInfoDto>(this.GetParameters("data"));
            if (setbll.SetWeiXinTokenInfo(data))
                return Response.Success("");
            return Response.Fail("", 500);
        }
    }
}
