/*
 * Stores the second-charge settings Open, Time and AType for the logged-in account through
 * TwoPledgeBll.SetSystemTwoCharge, keyed by LogingSession.id; a false result becomes a 500.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 开启二次收费
    /// </summary>
    [VerifyAuth(true)]
    public class OpenSystemTwoCharge : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.OpenSystemTwoCharge; }
        }
        protected override object HandleRequest()
        {
            // All three values must be integer strings: int.Parse throws on a missing or
            // non-numeric one before anything is saved, and no range check is made here.
            int open = int.Parse(GetParameters("Open"));
            int time = int.Parse(GetParameters("Time"));
            int aType = int.Parse(GetParameters("AType"));

            if (!new TwoPledgeBll().SetSystemTwoCharge(LogingSession.id, open, time, aType)) return Response.Fail("", System.Net.HttpStatusCode.InternalServerError);

            return Response.Success("");
        }
    }
}
