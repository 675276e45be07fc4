/*
 * Returns the PushIP value read through XMLAPI.confings as the ip field, beside success "true",
 * code "0" and a fixed success message. It reads no request parameters and makes no authentication
 * call.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.XMLSystem;
using Raldatro.GpsBasicsBll.Alarm;
using Raldatro.Framework.ToolKit;
namespace Raldatro.Application.Api.AppBlue
{
    [VerifyAuth(false)]
    public class getPushIP : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getPushIP; }
        }

        protected override object HandleRequest()
        {
            return new
            {
                success = "true",
                msg = "查询成功",
                code = "0",
                ip = XMLAPI.confings("PushIP")
            };
        }
    }
}
