/*
 * Passes the phone number, the LOGIN_SITE configuration value and the split keys to
 * SafetyFileBll.SafetyFileUpdatePicture, and returns its result as success data.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll;
using Raldatro.XMLSystem;
using System;
using System.Web;

namespace Raldatro.Application.Api.OtherConfig
{
    [VerifyAuth(false)]
    public class SafetyFileUpdatePicture : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SafetyFileUpdatePicture; }
        }
        protected override object HandleRequest()
        {
            string phone = this.GetParameters("phone");
            // Split(',') keeps empty entries, so "a,,b" yields three keys, the middle one empty.
            string[] keys = this.GetParameters("keys").Split(',');
            string site = XMLAPI.confings("LOGIN_SITE");
            return Raldatro.Application.Api.Response.Success("", new SafetyFileBll().SafetyFileUpdatePicture(phone,site,keys));
        }
    }
}
