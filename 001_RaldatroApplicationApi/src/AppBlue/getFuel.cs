/*
 * Returns fuel data for one device: once BusinessOldVerification.Authe accepts the request,
 * getFuelBll.getResult is called with the macid and an integer timezone, and its result is
 * returned as data beside success "true", code "0" and a fixed success message.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.XMLSystem;
using Raldatro.GpsBasicsBll.Alarm;
using Raldatro.Framework.ToolKit;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.Application.Api.Old;
using Raldatro.GpsBasicsBll.AppBlue;

namespace Raldatro.Application.Api.AppBlue
{
    /// <summary>
    /// 获取油量
    /// </summary>
    [VerifyAuth(false)]
    public class getFuel : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getFuel; }
        }

        protected override object HandleRequest()
        {
            string PWD = GetParameters("pwd");
            string MACID = GetParameters("macid");
            string LANG = GetParameters("language");
            int Timezone = 8;
            // int.TryParse writes its out value even when parsing fails, so a missing timezone, or
            // a fractional one such as "5.5", reaches the BLL as 0, while "8" stays 8.
            int.TryParse(GetParameters("timezone"), out Timezone);
            if (!BusinessOldVerification.Authe(this, false))
                throw new RaldatroKit.Lib.DsnException.DsnException(XMLAPI.langs(LANG, "userMessage1"), 1);

            object fuel = new getFuelBll().getResult(MACID, Timezone);
            return new
            {
                success = "true",
                msg = "查询成功",
                code = "0",
                data = fuel
            };
        }

        
    }
}
