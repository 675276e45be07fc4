/*
 * Counts alarms for one device: the comma-separated classify parameter is split into a string
 * array. Once BusinessOldVerification.Authe accepts the request,
 * getAlarmCountBll.getAlarmCountByMacid receives the macid, that array and the language, and its
 * result is returned as is.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.XMLSystem;
using Raldatro.GpsBasicsBll.Enclosure;
using Raldatro.Application.Api.Old;
using Raldatro.GpsBasicsBll.AppBlue;
namespace Raldatro.Application.Api.AppBlue
{
    [VerifyAuth(false)]
    public class getalarmcountOld : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getalarmcountOld; }
        }

        protected override object HandleRequest()
        {
            string MACID = GetParameters("macid");
            string[] ARRALARM;
            // The split happens before authentication: "1,3,5" gives three entries, "" gives one
            // empty entry, and a trailing comma adds an empty last entry.
            ARRALARM = GetParameters("classify").Split(',');
            string LANG = (string.IsNullOrEmpty(GetParameters("language")) ? "cn" : GetParameters("language"));
            if (!BusinessOldVerification.Authe(this, false))
            {
                throw new RaldatroKit.Lib.DsnException.DsnException(XMLAPI.langs(LANG, "userMessage2"));
            }

            return new getAlarmCountBll().getAlarmCountByMacid(MACID, ARRALARM, LANG);
        }
    }
}
