/*
 * Stores an uploaded picture for a phone number. The image parameter is URL-decoded as UTF-8, its
 * base64 payload is cut out and decoded to bytes, and the bytes go to SafetyFileBll with vco and
 * name.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using System;
using System.Text;
using System.Web;

namespace Raldatro.Application.Api.OtherConfig
{
    [VerifyAuth(false)]
    public class SafetyFileUplaodPicture : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SafetyFileUplaodPicture; }
        }
        protected override object HandleRequest()
        {
            string phone = this.GetParameters("phone");
            string vco = this.GetParameters("vco");
            string name = this.GetParameters("name");
            string image = System.Web.HttpUtility.UrlDecode(this.GetParameters("image"), System.Text.Encoding.UTF8);
            // Expects data-URI text such as data:image/png;base64,AAAA. Element [1] is the text
            // after the first ";base64," marker, and input without the marker throws
            // IndexOutOfRangeException.
            string text = image.Split(new string[] { ";base64," }, StringSplitOptions.None)[1];
            byte[] bytes = Convert.FromBase64String(text);
            ApiErrDto result = new SafetyFileBll().SafetyFileUplaodPicture(phone, bytes,vco,name);
            if(result != ApiErrDto.成功) return Raldatro.Application.Api.Response.Fail("", 500);
            else return Raldatro.Application.Api.Response.Success("");
        }
    }
}
