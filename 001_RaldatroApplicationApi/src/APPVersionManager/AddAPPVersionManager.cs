/*
 * Handles the add request for an app version record: the JSON text in the "data" parameter becomes
 * an APPVersionManagerDto and is given to AddAPPVersionManagerBll, whose boolean result picks the
 * response.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.LocationService.Dtos.APPVersionManagerDtos;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsBasicsBll.APPVersionManager;

namespace Raldatro.Application.Api.APPVersionManager
{
    [VerifyAuth(true)]
    public class AddAPPVersionManager : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.AddAPPVersionManager; }
        }

        protected override object HandleRequest()
        {
            
            AddAPPVersionManagerBll APPVersionListBll = new AddAPPVersionManagerBll();

            // ToObject maps the raw "data" text onto the DTO, and no field is checked here, so all
            // validation is left to the BLL.
            APPVersionManagerDto dto = GetParameters("data").ToObject<APPVersionManagerDto>();


            if (APPVersionListBll.APPAVersionManager(dto))
                return Response.Success("");
            else
                return Response.Fail("", 500);

        }
    }
}
