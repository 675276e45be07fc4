/*
 * Loads home-screen data for one device, passing the session's time zone to GetHomeDataBll. A null
 * result means failure, and the message written into err through the ref parameter is returned
 * with code 500.
 */
using Raldatro.GpsBasicsBll.YunZhiXing;
using Raldatro.LocationService.Dtos.YunZhiXingDtos;

namespace Raldatro.Application.Api.YunZhiXing
{
    [VerifyAttribute.VerifyAuth(true)]
    public class GetHomeData : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetHomeData; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            string err = "";
            GetHomeDataDto result = new GetHomeDataBll().GetHomeData(macid, LogingSession.timeZone, ref err);
            return result != null ? Response.Success("", result) : Response.Fail(err, 500);
        }
    }
}
