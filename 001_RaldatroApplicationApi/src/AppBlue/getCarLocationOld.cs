/*
 * Serves the getCarLocationOld API method by reading macid, language, mapType and timezone from
 * the request, checking the caller with BusinessOldVerification.Authe, and returning the object
 * built by GetCarLocationBll as JSON. A failed check throws before any location lookup, with its
 * message localized through XMLAPI.langs.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.XMLSystem;
using Raldatro.GpsBasicsBll.Alarm;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Application.Api.Old;
using Raldatro.GpsBasicsBll.AppBlue;
namespace Raldatro.Application.Api.AppBlue
{
    [VerifyAuth(false)]
    public class getCarLocationOld : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getCarLocationOld; }
        }

        protected override object HandleRequest()
        {
            string MACID = GetParameters("macid");
            string LANG = (string.IsNullOrEmpty(GetParameters("language")) ? "cn" : GetParameters("language"));

            if (!BusinessOldVerification.Authe(this, false))
            {
                throw new RaldatroKit.Lib.DsnException.DsnException(XMLAPI.langs(LANG, "userMessage2"));
            }
            // Language and map type fall back to cn and BAIDU when their parameters are empty.
            string MAPTYPE = (string.IsNullOrEmpty(GetParameters("mapType")) ? "BAIDU" : GetParameters("mapType"));
            double Timezone = 0;
            // If the timezone parameter is missing or not numeric, TryParse leaves Timezone at 0,
            // so "abc" yields an offset of 0.
            double.TryParse(GetParameters("timezone"), out Timezone);

            object deviceLocation = new GetCarLocationBll().GetCarLocationInfo(MACID, MAPTYPE, LANG, Timezone);





            return deviceLocation.ToJson();
        }
    }
}
