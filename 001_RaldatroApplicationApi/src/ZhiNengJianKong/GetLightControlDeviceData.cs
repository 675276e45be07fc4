/*
 * Returns the light-control data of one device. The macid must be present and the session must be
 * allowed to use that device. Only then is the business layer queried and its result wrapped as a
 * success.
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
            // A NoPower verdict stops the request with code 50019 and the localized "loginCk"
            // text; any other verdict lets it continue.
            if (new Raldatro.GpsBasicsBll.Authe.BusinessVerification().IsUseEquipment(LogingSession, macid) == Raldatro.GpsBasicsBll.Authe.VerificationEnum.NoPower)
                return Response.Fail(lang("loginCk"), 50019);
            LightControlDeviceData result = new GetStreetLightDeviceDataBll().GetLightControlDeviceData(macid);
            return Response.Success("", result);
        }
    }
}
