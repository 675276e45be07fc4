/*
 * Returns a page of vehicle file summaries for the customer group given by custid. The data comes
 * from VehicleFilesBll.GetShortFiles, using the paging values ppage, currentPage and total from
 * the request.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Enterprise;
using Raldatro.LocationService.Dtos.Enterprise;

namespace Raldatro.Application.Api.Enterprise
{
    /// <summary>
    /// 根据群组id获取该群组下所有设备的档案
    /// </summary>
    [VerifyAuth(true)]
    [VerifyExperience(true)]
    [VerifyCompanyOperation("custid")]
    public class GetVehicleFilesByCustid : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.GetVehicleFilesByCustid;

        protected override object HandleRequest()
        {
            // Each value falls back when empty: ppage to 0, currentPage to 1, total to 0 and
            // custid to Guid.Empty.
            var ppage = string.IsNullOrEmpty(GetParameters("ppage")) ? 0 : Convert.ToInt32(GetParameters("ppage"));

            var custid = string.IsNullOrEmpty(GetParameters("custid")) ? Guid.Empty : new Guid(GetParameters("custid"));

            var Currentpage = string.IsNullOrEmpty(GetParameters("currentPage")) ? 1 : Convert.ToInt32(GetParameters("currentPage"));

            var total = string.IsNullOrEmpty(GetParameters("total")) ? 0 : Convert.ToInt32(GetParameters("total"));

            // The arguments are passed as custid, total, ppage, Currentpage, which is not the
            // order they are read in.
            GetProductManageDto getProductManageDto = new VehicleFilesBll().GetShortFiles(custid, total, ppage, Currentpage);

            return Response.Success("", getProductManageDto);
        }
    }
}
