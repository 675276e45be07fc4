/*
 * Looks up traffic violations for a vehicle by reading plate, VIN, engine number and city from the
 * request and passing them to KBallServerbll.ViolationInquiry, together with the logged-in user's
 * id and login type. The result comes back as success data.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Drivering;

namespace Raldatro.Application.Api.Drivering
{
    [VerifyAuth(true)]
    public class CreditViolationInquiry : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.CreditViolationInquiry;

        protected override object HandleRequest()
        {
            string plateNo = GetParameters("plateNo");
            string vinNo = GetParameters("vinNo");
            string engineNo = GetParameters("engineNo");
            string city = GetParameters("city");
            string bundle_id = string.IsNullOrEmpty(GetParameters("bundle_id")) ? "" : GetParameters("bundle_id");
            return Response.Success("", new KBallServerbll().ViolationInquiry(plateNo, vinNo, engineNo, city,LogingSession.id, bundle_id, LogingSession.LoginType));
        }
    }
}
