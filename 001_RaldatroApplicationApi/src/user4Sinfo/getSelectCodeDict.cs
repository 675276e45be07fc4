/*
 * Returns the code dictionary entries from GetSelectCodeDictBll, in the session's language, as an
 * array.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using System.Linq;

namespace Raldatro.Application.Api.user4Sinfo
{
    [VerifyAuth(true)]
    public class getSelectCodeDict : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getSelectCodeDict; }
        }

        protected override object HandleRequest()
        {
            var callback = GetParameters("callback");
            var codeDictBll = new GetSelectCodeDictBll();
            // The language is taken from LogingSession, so within this handler a caller cannot
            // request another language through a parameter.
            var codeDict = codeDictBll.GetSelectCodeInfo(LogingSession.language);
            return codeDict.ToArray();
        }
    }
}
