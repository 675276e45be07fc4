/*
 * Sets a device's defence state from a centre latitude and longitude, a radius, a status flag, a
 * language and a map type. SetGpsUserDefenceBll's boolean result is reported as an empty success
 * or a 500 failure.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.FormatOutput.Data;
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;

    [VerifyAuth(true)]
    public class SetGpsUserDefence : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SetGpsUserDefence; }
        }

        protected override object HandleRequest()
        {
            SetGpsUserDefenceBll SetGpsUserDefenceBll = new SetGpsUserDefenceBll();
            string macid = GetParameters("macid");
            // Each numeric field goes through double.Parse or int.Parse. These throw on missing or
            // malformed text and read the decimal separator from the current culture, so the whole
            // request fails before the update.
            double lat = double.Parse(GetParameters("defenceLat"));
            double lon = double.Parse(GetParameters("defencelon"));
            double defenceRadius = double.Parse(GetParameters("defenceRad"));
            int isdefence = int.Parse(GetParameters("defenceStatus"));
            string lang = GetParameters("language");
            string mapType = GetParameters("mapType");
            if (SetGpsUserDefenceBll.SetGpsUserDefence(macid, lat, lon, defenceRadius, isdefence, lang, mapType))
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
