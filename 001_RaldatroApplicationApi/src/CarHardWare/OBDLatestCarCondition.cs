/*
 * Returns the latest OBD car-condition record for one device. GetCarHardWareBll.GetCarHardWareMax
 * receives the session's time zone and language along with the device id.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Report;

namespace Raldatro.Application.Api.CarHardWare
{
    [VerifyAuth(true)]
    public class OBDLatestCarCondition : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.OBDLatestCarCondition; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            // The result is wrapped in success without any null check.
            return Response.Success(new GetCarHardWareBll().GetCarHardWareMax(macid, LogingSession.timeZone, LogingSession.language));
        }
    }
}
