/*
 * Looks up one app version record by the Guid in the "id" parameter through
 * GetAPPVersionManagerBll and returns it wrapped in Response.Success.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.APPVersionManager;
using Raldatro.LocationService.Dtos.APPVersionManagerDtos;

namespace Raldatro.Application.Api.APPVersionManager
{
    [VerifyAuth(true)]
    public class GetAPPVersionManager:ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetAPPVersionManager; }
        }

        protected override object HandleRequest()
        {
            GetAPPVersionManagerBll getAPPVersionManagerBll = new GetAPPVersionManagerBll();

            Guid id=new Guid( GetParameters("id"));

            APPVersionManagerDto dto = getAPPVersionManagerBll.GetAPPVersionManager(id);

            // When the BLL finds nothing, a new empty APPVersionManagerDto is returned directly
            // rather than inside a Response, so callers can receive two response shapes.
            if (dto != null) return Response.Success("",dto);
            else return new APPVersionManagerDto();

        }
    }
}
