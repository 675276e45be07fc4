/*
 * Returns the WeChat token record for the given id from GetWeiXinTokenInfoBll as a success.
 * Whatever the lookup returns, null included, is sent back unchecked.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.WeiXin;
using Raldatro.LocationService.Dtos.WeiXinDtos;

namespace Raldatro.Application.Api.WeiXing
{
    /// <summary>
    /// 根据id 获取微信token
    /// </summary>
      [VerifyAuth(true)]
    public class GetWeiXinTokenInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetWeiXinTokenInfo;
            }
        }

        protected override object HandleRequest()
        {
            GetWeiXinTokenInfoBll getinfo = new GetWeiXinTokenInfoBll();
            string id = GetParameters("id");
            var dto = getinfo.GetWeiXinTokenInfo(id);
            return Response.Success("",dto);
        }
    }
}
