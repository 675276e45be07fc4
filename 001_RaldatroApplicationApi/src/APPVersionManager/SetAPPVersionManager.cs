/*
 * Updates an app version record: the "data" parameter is deserialized into an APPVersionManagerDto
 * and handed to SetAPPVersionManagerBll.SetAPPVersionMange, whose boolean result becomes
 * Response.Success or Response.Fail with code 500.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.APPVersionManager;
using Raldatro.LocationService.Dtos.APPVersionManagerDtos;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api.APPVersionManager
{
    [VerifyAuth(true)]
    public class SetAPPVersionManager : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SetAPPVersionManager; }
        }

        protected override object HandleRequest()
        {
            SetAPPVersionManagerBll setAPPVersionManagerBll = new SetAPPVersionManagerBll();

            // The payload has the same DTO shape as the add endpoint and is passed on without
            // checks.
            APPVersionManagerDto dto = GetParameters("data").ToObject<APPVersionManagerDto>();

            if (setAPPVersionManagerBll.SetAPPVersionMange(dto)) return Response.Success("");
            else return Response.Fail("", 500);
        }
    }
}
