/*
 * Reads the OBD codes for a customer id in the session's language. It returns Response.Success
 * with the codes, or Response.Fail with code 500 when the lookup returns null.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;

namespace Raldatro.Application.Api.user4Sinfo
{
    [VerifyAuth(true)]
    public class getObdCode : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getObdCode; }
        }

        protected override object HandleRequest()
        {
            var obdBll = new GetObdCodeBll();
            var custid = int.Parse(GetParameters("custid"));
            // The language comes from LogingSession rather than from the request parameters.
            var code = obdBll.GetObdCode(custid, LogingSession.language);
            if (code != null)
                return Response.Success("", code);
            else
                return Response.Fail("", 500);
        }
    }
}
