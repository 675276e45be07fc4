/*
 * Calls pzxBll.UpdateLocation for one device with the macid, language (default "cn") and map type
 * in that order, and returns its result unchanged. BusinessOldVerification.Authe must accept the
 * request first; otherwise a DsnException with the userMessage2 text in the requested language is
 * thrown and the BLL is not called.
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
    [VerifyAuth(false)]
    public class pzx : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.pzx; }
        }

        protected override object HandleRequest()
        {
           

            

            string MACID = GetParameters("macid");
            // mapType has no default here, so null or empty values are passed on as they are.
            string maptype = GetParameters("mapType");
            string LANG = (string.IsNullOrEmpty(GetParameters("language")) ? "cn" : GetParameters("language"));
            if (!BusinessOldVerification.Authe(this, false))
            {
                throw new RaldatroKit.Lib.DsnException.DsnException(XMLAPI.langs(LANG, "userMessage2"));
            }
            return new pzxBll().UpdateLocation(MACID, LANG, maptype);
        }

        
    }
}
