/*
 * Fetches the template with an integer id through GetTemplateBll and returns it inside a
 * bd<GetTemplateDto>.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.LocationService.Dtos.User4Sinfo;

namespace Raldatro.Application.Api.user4Sinfo
{
    [VerifyAuth(true)]
    public class getTemplate : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getTemplate; }
        }

        protected override object HandleRequest()
        {
            // int.Parse rejects empty, non-numeric or out-of-range ids with an exception, so no
            // lookup runs for them.
            var id = int.Parse(GetParameters("id"));
            var templateBll = new GetTemplateBll();
            var temMileageDto = templateBll.GetTemplateInfo(id);
            return new bd<GetTemplateDto>(temMileageDto);
        }
    }
}
