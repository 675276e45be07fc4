/*
 * Sets the WiFi option for userid through AdvancedSettingBll.SetWifi, returning success on true
 * and failure code 500 on false.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserInfo;
using System;

namespace Raldatro.Application.Api.userInfo
{
    [VerifyAuthAttribute(true)]
    public class SetWifiLocation : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SetWifiLocation; }
        }
        protected override object HandleRequest()
        {
            Guid userid = Guid.Parse(GetParameters("userid"));
            // 0 maps to false and any other integer to true; a non-numeric param throws before the
            // call.
            bool valu = int.Parse(GetParameters("param")) == 0 ? false : true;

            bool result = new AdvancedSettingBll().SetWifi(userid, valu);

            if (!result)
                return Response.Fail("", 500);
            return Response.Success("");
        }
    }
}
