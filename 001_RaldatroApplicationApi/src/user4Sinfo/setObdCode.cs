/*
 * Saves an OBD code definition for a customer, in the session's language, through SetObdCodeBll. A
 * true result becomes Response.Success and false becomes Response.Fail with code 500.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.LocationService.Dtos.GpsUser4SDtos;

namespace Raldatro.Application.Api.user4Sinfo
{
    [VerifyAuth(true)]
    public class setObdCode : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.setObdCode; }
        }

        protected override object HandleRequest()
        {
            var obd = new SetObdCodeDto();
            var obdCode = new SetObdCodeBll();
            obd.custid = int.Parse(GetParameters("custid"));
            obd.obdType = GetParameters("obdType");
            // obdcode must parse as Int32 or int.Parse throws. obdcodestr and obddescription are
            // kept as text, and the language comes from LogingSession.
            obd.obdcode = int.Parse(GetParameters("obdcode"));
            obd.obddescription = GetParameters("obddescription");
            obd.obdcodestr = GetParameters("obdcodestr");
            var language = LogingSession.language;
            var result = obdCode.SetObdCode(obd, language);
            if (result)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
