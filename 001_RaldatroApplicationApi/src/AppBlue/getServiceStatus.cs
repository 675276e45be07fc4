/*
 * Returns status information for one device from GpsOnOffBll.GetStatusInfo, wrapped as data beside
 * success "true", code "0" and a fixed success message. BusinessOldVerification.Authe, called with
 * false, runs first; a rejected request throws the userMessage1 text in the requested language, or
 * in "cn" when none is given, with error code 1.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.XMLSystem;
using Raldatro.GpsBasicsBll.Alarm;
using RaldatroKit.Lib.Json;
using Raldatro.Framework.ToolKit;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.Application.Api.Old;
namespace Raldatro.Application.Api.AppBlue
{
    [VerifyAuth(false)]
    public class getServiceStatus : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getServiceStatus; }
        }

        protected override object HandleRequest()
        {
            string PWD = GetParameters("pwd");
            string MACID = GetParameters("macid");
            string LANG = string.IsNullOrEmpty(GetParameters("language")) ? "cn" : GetParameters("language");

            if (!BusinessOldVerification.Authe(this, false))
                throw new RaldatroKit.Lib.DsnException.DsnException(XMLAPI.langs(LANG, "userMessage1"), 1);
            GpsOnOffBll bll = new GpsOnOffBll();

            object info = bll.GetStatusInfo(MACID);

            return new
            {
                success = "true",
                msg = "查询成功",
                code = "0",
                data = info
            };
        }
    }
}
