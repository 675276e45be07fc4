/*
 * Answers every call with JsonHelper.simpleJsonOut, giving success, the successQuery text from the
 * lang helper, code 0 and an empty data string. It reads no parameters and makes no authentication
 * call.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.XMLSystem;
using Raldatro.GpsBasicsBll.Alarm;
using Raldatro.Framework.ToolKit;
using RaldatroKit.Lib.Json;
using Raldatro.Application.Api.Old;
namespace Raldatro.Application.Api.AppBlue
{
    [VerifyAuth(false)]
    public class getSrvType : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getSrvType; }
        }

        protected override object HandleRequest()
        {
            return JsonHelper.simpleJsonOut(true, lang("successQuery"), 0, "");
        }
    }
}
