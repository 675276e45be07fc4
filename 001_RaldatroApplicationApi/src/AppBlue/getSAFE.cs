/*
 * Returns whatever GetSAFEBll.GetSAFE yields for the given macid and language, with no wrapper.
 * The request must first pass BusinessOldVerification.Authe, called with true; otherwise a
 * DsnException carries the userMessage2 text in the requested language, which falls back to "cn"
 * when the language parameter is null or empty.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.XMLSystem;
using Raldatro.GpsBasicsBll.Alarm;
using Raldatro.GpsBasicsBll.Enclosure;
using Raldatro.GpsBasicsBll.UserInfo;
using RaldatroKit.Lib.Json;
using Raldatro.Application.Api.Old;
using Raldatro.GpsBasicsBll.AppBlue;
namespace Raldatro.Application.Api.AppBlue
{
    [VerifyAuth(false)]
    public class getSAFE : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getSAFE; }
        }

        protected override object HandleRequest()
        {
           
            string MACID = GetParameters("macid");
            string LANG = (string.IsNullOrEmpty(GetParameters("language")) ? "cn" : GetParameters("language"));
            
            if (!BusinessOldVerification.Authe(this, true))
            {
                throw new RaldatroKit.Lib.DsnException.DsnException(XMLAPI.langs(LANG, "userMessage2"));
            }
            return new GetSAFEBll().GetSAFE(MACID,LANG);
        }

       
    }
}
