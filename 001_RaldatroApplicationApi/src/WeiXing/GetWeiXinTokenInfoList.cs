/*
 * Returns the WeChat access token records from GetWeiXinTokenInfoListBll as an array under rows in
 * an anonymous object, always as a success response.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.WeiXin;
using Raldatro.LocationService.Dtos.WeiXinDtos;
using System.Linq;

namespace Raldatro.Application.Api.WeiXing
{
    /// <summary>
    /// 获取access_token 列表
    /// </summary>
      [VerifyAuth(true)]
    public class GetWeiXinTokenInfoList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetWeiXinTokenInfoList;
            }
        }
        protected override object HandleRequest()
        {
            GetWeiXinTokenInfoListBll list = new GetWeiXinTokenInfoListBll();
            var olist = list.GetWeiXinTokenInfoList(8);
            return Response.Success(new { rows = olist.ToArray() });
        }
    }
}
