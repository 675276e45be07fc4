/*
 * Authenticates the caller and then answers with success "true" and a data field that holds the
 * literal string "[]"; the response does not depend on macid.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.XMLSystem;
using RaldatroKit.Lib.Json;
using Raldatro.Application.Api.Old;
namespace Raldatro.Application.Api.AppBlue
{
    [VerifyAuth(false)]
    public class getHisCode : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getHisCode; }
        }

        protected override object HandleRequest()
        {
            string MACID = GetParameters("macid");
            string LANG = (string.IsNullOrEmpty(GetParameters("language")) ? "cn" : GetParameters("language"));
            // A rejection from BusinessOldVerification.Authe, called with true, throws the
            // userMessage2 text in the requested language.
            if (!BusinessOldVerification.Authe(this, true))
            {
                throw new RaldatroKit.Lib.DsnException.DsnException(XMLAPI.langs(LANG, "userMessage2"));
            }
            return new
            {
                success = "true",
                data = "[]"
            };
        }
    }
}
