/*
 * Returns the Prompt setting from XMLAPI.confings through JsonHelper.simpleJsonOut, with success,
 * code 0 and a JSON empty-string data value. It reads no parameters and makes no authentication
 * call.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.XMLSystem;
using Raldatro.GpsBasicsBll.UserInfo;
using RaldatroKit.Lib.Json;
using RaldatroKit.Lib.DsnException;
using Raldatro.Application.Api.Old;
using Raldatro.GpsBasicsBll.AppBlue;
namespace Raldatro.Application.Api.AppBlue
{
    [VerifyAuth(false)]
    public class msgCC : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.msgCC; }
        }

        protected override object HandleRequest()
        {
            try
            {
              
                return JsonHelper.simpleJsonOut(true, XMLAPI.confings("Prompt"), 0, "\"\"");
            }
            catch (DsnException c)
            {

                // A DsnException keeps its own message and errCode in the failure output.
                return JsonHelper.simpleJsonOut(false, c.Message, c.errCode, "\"\"");
            }
            catch (Exception d)
            {
                // Any other exception yields code -1, with the unknownError text from lang
                // followed by the exception message.
                return JsonHelper.simpleJsonOut(false, lang("unknownError") + d.Message, -1, "\"\"");
            }
        }
    }
}
