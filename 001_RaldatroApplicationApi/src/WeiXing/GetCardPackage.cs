/*
 * Looks up the card packages for a SIM iccid through GetCardPackageBll without requiring login. It
 * returns the data list as an array, or failure code 500 when the lookup yields null.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.WeiXin;
using Raldatro.LocationService.Dtos.WeiXinDtos;
using Raldatro.LocationService.Infrastructure;
using System.Linq;

namespace Raldatro.Application.Api.WeiXing
{
 [VerifyAuth(false)]
    public class GetCardPackage:ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetCardPackage;
            }
        }

        protected override object HandleRequest()
        {
            string iccid = GetParameters("iccid");
            GetCardPackageDto result = new GetCardPackageBll().GetCardPackage(iccid);
            if (result != null)
                return Response.Success("",result.data.ToArray());
            return Response.Fail("",500);
        }
    }
}
