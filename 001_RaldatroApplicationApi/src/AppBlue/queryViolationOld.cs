/*
 * Passes five raw request parameters (macid, carorg, lsprefix, lstype and imgcode) to
 * QueryViolationBll.QueryViolation and returns its result as is, once
 * BusinessOldVerification.Authe has accepted the request.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.XMLSystem;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsBasicsBll.Enclosure;
using RaldatroKit.Lib.Json;
using Raldatro.Framework.ToolKit;
using RaldatroKit.Lib.DsnException;
using Raldatro.Application.Api.Old;
namespace Raldatro.Application.Api.AppBlue
{
    [VerifyAuth(false)]
    public class queryViolationOld : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.queryViolationOld; }
        }

        protected override object HandleRequest()
        {
            string LANG = (string.IsNullOrEmpty(GetParameters("language")) ? "cn" : GetParameters("language"));
            if (!BusinessOldVerification.Authe(this, false))
            {
                // The language is read only for this message and falls back to "cn" when it is
                // null or empty.
                throw new DsnException(XMLAPI.langs(LANG, "userMessage2"));
            }
            return new QueryViolationBll().QueryViolation(GetParameters("macid"), GetParameters("carorg"), GetParameters("lsprefix"), GetParameters("lstype"), GetParameters("imgcode"));
        }
    }
}
