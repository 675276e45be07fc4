/*
 * Reads the push template settings for an id through GetPushApplicationTemPlateBll and returns
 * them as a success. There is no failure branch, so a null DTO is also sent back as a success.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.WeiXin;
using Raldatro.LocationService.Dtos.WeiXinDtos;
using Newtonsoft.Json.Linq;

namespace Raldatro.Application.Api.WeiXing
{
    /// <summary>
    /// 获取推送相关信息
    /// </summary>
      [VerifyAuth(true)]
    public class GetPushApplicationTemPlate : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetPushApplicationTemPlate;
            }
        }
        protected override object HandleRequest()
        {
            GetPushApplicationTemPlateBll getPushApplicationTemplate = new GetPushApplicationTemPlateBll();
            string id = GetParameters("id");
            PushApplicationTemplateDto dto = getPushApplicationTemplate.GetPushApplicationTemPlate(id);
            return Response.Success("",dto);
        }
    }
}
