/*
 * Returns every app version record from GetAPPVersionManagerListBll, copied into an array inside
 * Response.Success.
 */
using System.Collections.Generic;
using System.Linq;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.LocationService.Dtos.APPVersionManagerDtos;
using Raldatro.GpsBasicsBll.APPVersionManager;

namespace Raldatro.Application.Api.APPVersionManager
{
    [VerifyAuth(true)]
    public  class GetAPPVersionManagerList:ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetAPPVersionManagerList; }
        }

        protected override object HandleRequest()
        {
            GetAPPVersionManagerListBll getAPPVersionManagerListBll = new GetAPPVersionManagerListBll();

            List<APPVersionManagerDto> list = getAPPVersionManagerListBll.GetAPPVersionManager();

            // An empty but non-null list still goes through Response.Success, while a null list is
            // replaced by a new empty List returned without the Response wrapper.
            if (list != null) return Response.Success("", list.ToArray());
            else return new List<APPVersionManagerDto>();
        }
    }
}
