/*
 * Saves push template settings sent as a JSON string in the data parameter. The text is
 * deserialized into a PushApplicationTemplateDto with Extend.ToObject and handed to
 * SetPushApplicationTemPlateBll.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.WeiXin;
using Raldatro.LocationService.Dtos.WeiXinDtos;
using Raldatro.LocationService.Infrastructure;
using Newtonsoft.Json.Linq;

namespace Raldatro.Application.Api.WeiXing
{
      [VerifyAuth(true)]
    public class SetPushApplicationTemPlate : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.SetPushApplicationTemPlate;
            }
        }

        protected override object HandleRequest()
        {
            SetPushApplicationTemPlateBll getpushBll = new SetPushApplicationTemPlateBll();
            PushApplicationTemplateDto dto = Extend.ToObject<PushApplicationTemplateDto>(this.GetParameters("data"));
            // The boolean from the Bll call decides the response, and false becomes failure code
            // 500.
            if (getpushBll.GetPushApplicationTemPlate(dto))
                return Response.Success("");
            return Response.Fail("", 500);
        }
    }
}
