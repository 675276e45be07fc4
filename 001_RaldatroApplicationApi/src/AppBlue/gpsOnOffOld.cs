/*
 * Passes the macid, the requested state and the language to GpsOnOffOldBll.GpsOnOffOld and returns
 * its result as is, once BusinessOldVerification.Authe, called with true, has accepted the
 * request.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.XMLSystem;
using Raldatro.GpsBasicsBll.Alarm;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.Framework.ToolKit;
using Raldatro.Application.Api.Old;
using Raldatro.GpsBasicsBll.AppBlue;
namespace Raldatro.Application.Api.AppBlue
{
    /// <summary>
    /// 发送启动熄火指令
    /// </summary>
    [VerifyAuth(false)]
    public class gpsOnOffOld : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.gpsOnOffOld; }

        }

        protected override object HandleRequest()
        {
            // state is passed on as raw text and is not checked here.
            string STATE = GetParameters("state");
            string MACID = GetParameters("macid");
            string LANG = (string.IsNullOrEmpty(GetParameters("language")) ? "cn" : GetParameters("language"));


            // The check comes before the BLL call, so a rejected caller gets the userMessage1 text
            // in the requested language (default "cn") and nothing reaches GpsOnOffOldBll.
            if (!BusinessOldVerification.Authe(this, true))
            {
                throw new RaldatroKit.Lib.DsnException.DsnException(XMLAPI.langs(LANG, "userMessage1"));
            }


            return new GpsOnOffOldBll().GpsOnOffOld(MACID, STATE, LANG);





        }
    }
}
