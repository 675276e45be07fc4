/*
 * Receives a one-key help request for a device and stores its factory and safety phones and the
 * client phone through GetHelpBll.SetHelp, after a legacy authorization check.
 */
using Raldatro.Application.Api.Old;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll;
using Raldatro.GpsModel;
using Raldatro.GpsModel.User4s;
using Raldatro.Framework.ToolKit;

using Raldatro.LocationService.Dtos;
using Raldatro.XMLSystem;
using RaldatroKit.Lib.RenrinexException;
using System.Security.Cryptography;
using Raldatro.GpsBasicsBll.Alarm;

namespace Raldatro.Application.Api.AppBlue
{
    /// <summary>
    /// 一键求救接口，接收求救指令
    /// </summary>
    [VerifyAuth(false)]
    public class setHelp : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.setHelp; }
        }

        protected override object HandleRequest()
        {
            string pwd = GetParameters("pwd");
            string macid = GetParameters("macid");
            string factoryPhone = GetParameters("factoryPhone");
            string safetyPhone = GetParameters("safetyPhone");
            var lang = string.IsNullOrEmpty(GetParameters("language")) ? "cn" : GetParameters("language");
            string ctel = GetParameters("ctel");//客户端电话号码
            // On failed authorization the localized userMessage1 text is thrown with code 1.
            if (!BusinessOldVerification.Authe(this, false))
            {
                throw new RenrinexException(XMLAPI.langs(lang, "userMessage1"), 1);
            }//权限判断
            // The macid, both phone numbers and the client phone ctel are passed unchanged.
            var result = new GetHelpBll().SetHelp(macid, factoryPhone, safetyPhone, ctel);
            // The boolean result becomes "true"/"0" or "false"/"-1" in the legacy shape, with
            // empty info and result.
            return new { success = result ? "true" : "false", info = "", status = result ? "0" : "-1", result = "" };
        }
    }
}
