/*
 * Deletes the network points described by the deletePoiStr parameter through DeleteNetworkBll. It
 * returns success when that call reports true and failure code 500 otherwise.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.NetworkList;
using System;
namespace Raldatro.Application.Api.NetworkList
{
    public class deleteNetwork:ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.deleteNetwork; }
        }
        protected override object HandleRequest()
        {
            DeleteNetworkBll Deletenet = new DeleteNetworkBll();
            String deletePoiStr = GetParameters("deletePoiStr");
            if (Deletenet.DeleteNetwork(deletePoiStr))
            {
                return Response.Success("");
            }
            else
                return Response.Fail("",500);
        }
    }
}
