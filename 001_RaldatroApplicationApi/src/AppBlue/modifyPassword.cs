/*
 * Changes a device's password through the modifyPassword API method. After
 * BusinessOldVerification.Authe accepts the request, the handler checks that pwd equals oldPwd and
 * that newPwd equals newPwd1, then saves newPwd for the macid through modifyPasswordBll. Each
 * failure throws a DsnException whose message XMLAPI.langs looks up in the requested language,
 * which defaults to cn.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.XMLSystem;
using RaldatroKit.Lib.DsnException;
using Raldatro.Framework.ToolKit;
using Raldatro.Application.Api.Old;
using Raldatro.GpsBasicsBll.AppBlue;
namespace Raldatro.Application.Api.AppBlue
{
    [VerifyAuth(false)]
    public class modifyPassword : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.modifyPassword; }
        }

        protected override object HandleRequest()
        {
            string PWD = GetParameters("pwd");
            string MACID = GetParameters("macid");
            string OldPWD = GetParameters("oldPwd");
            string NewPWD = GetParameters("newPwd");
            string NewPWD1 = GetParameters("newPwd1");
            string LANG = string.IsNullOrEmpty(GetParameters("language")) ? "cn" : GetParameters("language");

            if (!BusinessOldVerification.Authe(this, false))
            {
                throw new DsnException(XMLAPI.langs(LANG, "userMessage2"));
            }
            // Both comparisons run before any write, so a mismatch leaves the stored password
            // unchanged.
            if (PWD != OldPWD)
            {
                throw new DsnException(XMLAPI.langs(LANG, "userMessage3"));
            }
            if (NewPWD != NewPWD1)
            {
                throw new DsnException(XMLAPI.langs(LANG, "userMessage4"));
            }
            int flag = new modifyPasswordBll().modifyPasswordByMacid(MACID, NewPWD);
            // A result of 0 counts as no update made.
            if (flag == 0)
            {
                throw new DsnException(XMLAPI.langs(LANG, "userMessage5"));
            }
            return new
            {
                success = "true",
                msg = XMLAPI.langs(LANG, "userMessage6"),
                code = "0",
                data = ""
            };

        }
    }
}
