/*
 * Returns light-control data for one device from GetStreetLightDeviceDataBll, the same business
 * class GetStreetLightDeviceData uses. An empty macid is refused with code 500, and any result,
 * null included, is sent as success.
 */
using Raldatro.GpsBasicsBll.ZhiNengJianKong;

namespace Raldatro.Application.Api.ZhiNengJianKong
{
    [VerifyAttribute.VerifyAuth(true)]
    [VerifyAttribute.VerifyCompanyOperation("custid")]
    public class GetLightControlDeviceData : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetLightControlDeviceData; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            if (string.IsNullOrEmpty(macid))  
                return Response.Fail("macid can't be empty", 500);
            LightControlDeviceData result = new GetStreetLightDeviceDataBll().GetLightControlDeviceData(macid);
            return Response.Success("", result);
        }
    }
}
