/*
 * Saves an analysis opinion on one validation record through
 * ValidationVehicleInfoBll.CementTransportModify and maps the returned error code to the response.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Dtos;

namespace Raldatro.Application.Api.Report
{
    ///<summary>通过修改分析意见</summary>
    [VerifyAuth(true)]
    public class CementTransportModify : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.CementTransportModify; }
        }

        protected override object HandleRequest()
        {
            Guid id = Guid.Parse(GetParameters("id"));
            string Opinion = GetParameters("Opinion");
            var errCode = new ValidationVehicleInfoBll().CementTransportModify(id, Opinion);

            // Only ApiErrDto.Successful gives success; any other code is returned as the failure
            // code by casting the enum to int.
            if (errCode == LocationService.Dtos.ErrEnumDto.ApiErrDto.Successful)
            {
                return Response.Success("");
            }
            return Response.Fail("", (int)errCode);
        }
    }
}
