/*
 * Returns the street-light data of one device. It first requires a non-empty macid and then a
 * session allowed to use that device. Each failure returns its own error code.
 */
using Raldatro.GpsBasicsBll.ZhiNengJianKong;
using System.Web;

namespace Raldatro.Application.Api.ZhiNengJianKong
{
    [VerifyAttribute.VerifyAuth(true)]
    [VerifyAttribute.VerifyCompanyOperation("custid")]
    class GetStreetLightDeviceData : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetStreetLightDeviceData; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            if (string.IsNullOrEmpty(macid))
                return Response.Fail("macid can't be empty", 500);
            if (new Raldatro.GpsBasicsBll.Authe.BusinessVerification().IsUseEquipment(LogingSession, macid) == Raldatro.GpsBasicsBll.Authe.VerificationEnum.NoPower)
                return Response.Fail(lang("loginCk"), 50019);
            // The session language is passed along here, while the light-control endpoint calls
            // the same business class without it.
            StreetLightDeviceData result = new GetStreetLightDeviceDataBll().GetStreetLightDeviceData(macid, LogingSession.language);
            return Response.Success("", result);
        }
    }
}
