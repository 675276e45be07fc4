/*
 * Returns service information for one device: once BusinessOldVerification.Authe accepts the
 * request, getServiceBll.Get loads data for the macid, and the handler returns it under
 * service_info rather than data, beside success "true", code "0" and a fixed success message.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.XMLSystem;
using Raldatro.GpsBasicsBll.Alarm;
using RaldatroKit.Lib.Json;
using Raldatro.Framework.ToolKit;
using Raldatro.Application.Api.Old;
using Raldatro.GpsBasicsBll.AppBlue;
namespace Raldatro.Application.Api.AppBlue
{
    [VerifyAuth(false)]
    public class getService : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getService; }
        }

        protected override object HandleRequest()
        {
            string PWD = GetParameters("pwd");
            string MACID = GetParameters("macid");
            string LANG = string.IsNullOrEmpty(GetParameters("language")) ? "cn" : GetParameters("language"); ;

            // A rejection throws the localized userMessage1 text with error code 1, and the BLL is
            // not called.
            if (!BusinessOldVerification.Authe(this, false))
                throw new RaldatroKit.Lib.DsnException.DsnException(XMLAPI.langs(LANG, "userMessage1"), 1);

            object data = new getServiceBll().Get(MACID);

            return new
            {
                success = "true",
                msg = "查询成功",
                code = "0",
                service_info = data
            };
        }
    }
}
