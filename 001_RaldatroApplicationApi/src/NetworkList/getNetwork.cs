/*
 * Returns a page of network entries for a customer and map type. A GetNetworkDto is filled from
 * the request parameters and passed with the session language to GetNetworkBll.
 */
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.NetworkList;
using Raldatro.LocationService.Dtos.NetworkListDtos;
using System.Collections.Generic;

namespace Raldatro.Application.Api.NetworkList
{
    [VerifyAuth(true)]
    public class getNetwork:ResponseOutput
    {
        public override MethodEnum Method
        {
            get{return MethodEnum.getNetwork;}
        }
        protected override object HandleRequest()
        {
            GetNetworkBll GetNet=new GetNetworkBll();
            GetNetworkDto Getagnet=new GetNetworkDto();
            Getagnet.mapType = GetParameters("mapType");
            // ppage defaults to 10 and currentPage to 1 when missing or empty; non-numeric values
            // make int.Parse throw.
            Getagnet.ppage = string.IsNullOrEmpty(GetParameters("ppage")) ? 10 : int.Parse(GetParameters("ppage"));
            Getagnet.currentPage = string.IsNullOrEmpty(GetParameters("currentPage")) ? 1 : int.Parse(GetParameters("currentPage"));
            Getagnet.custid = GetParameters("custid");
            List<GetNetworkListDto> net = GetNet.GetNetwork(Getagnet, this.LogingSession.language);
            // The list is wrapped in an OutputRow with status 200 rather than Response.Success,
            // and an empty list still counts as success.
            if (net != null)
                return new OutputRow(true, 200, "", net);
            else
                return Response.Fail("", 500);
        }
    }
}
