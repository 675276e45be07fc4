/*
 * Reads geofence data for one device through GetDefenceBll.GetFence and wraps it in an anonymous
 * object with success "true", code "0", a localized successQuery message and the fence as data.
 * BusinessOldVerification.Authe runs after the parameters are read and before the BLL call.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.XMLSystem;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsBasicsBll.Enclosure;
using RaldatroKit.Lib.Json;
using Raldatro.Framework.ToolKit;
using Raldatro.Application.Api.Old;
using Raldatro.GpsBasicsBll.AppBlue;
namespace Raldatro.Application.Api.AppBlue
{
    /// <summary>
    ///获取围栏
    /// </summary>
    [VerifyAuth(false)]
    public class getFence : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getFence; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            string MapType = GetParameters("mapType");
            // Unlike most handlers in this folder, language and mapType get no default, so null or
            // empty values reach the BLL as they are.
            string LANG = GetParameters("language");

           

            double timezone = 0;
            // A missing or non-numeric timezone becomes 0, and "8" gives 8.0.
            double.TryParse(GetParameters("timezone"), out timezone);

            if (!BusinessOldVerification.Authe(this, false))
            {
                // The rejection text comes from the inherited lang helper with key userMessage1,
                // not from XMLAPI.langs with the request's language.
                throw new RaldatroKit.Lib.DsnException.DsnException(lang("userMessage1"));
            }
            object fence = new GetDefenceBll().GetFence(macid,MapType,timezone,LANG);
            return new
            {
                success = "true",
                msg = lang("successQuery"),
                code = "0",
                data = fence
            };
        }

    }
}
