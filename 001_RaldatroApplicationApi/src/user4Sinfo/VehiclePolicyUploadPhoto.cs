/*
 * Stores an uploaded insurance document photo for a vehicle. The image arrives as a URL-encoded
 * data URL and is decoded to raw bytes. Those bytes go to VehiclePolicyBll.UploadPhoto together
 * with macid, vco and name, and the result maps to success or code 500.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.GpsModel;
using System;
using System.Text;
using System.Web;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 上传保险资料照片
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class VehiclePolicyUploadPhoto : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.VehiclePolicyUploadPhoto; }
        }
        /// <summary>
        /// 提示信息
        /// </summary>
        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            string vco = GetParameters("vco");
            string name = GetParameters("name");
            var jsondata = HttpUtility.UrlDecode(GetParameters("image"), Encoding.UTF8);//然后对字符串解码，去掉图片字符串中的加号
            // For input such as "data:image/jpeg;base64,QUJD" this yields "QUJD". If the
            // ";base64," marker is absent, the array has one element and index 1 throws.
            var jsondata1 = jsondata.Split(new string[] { ";base64," }, StringSplitOptions.None)[1];//将字符串分割为数组，取第二个元素，即为base64加密过后的字符串
            // Convert.FromBase64String throws FormatException when the remaining text is not valid
            // base64, so the upload is never reached.
            var imgdata = Convert.FromBase64String(jsondata1);//掉用方法，将这个字符串转为Byte数组
            var result = new VehiclePolicyBll().UploadPhoto(macid, imgdata, vco, name);
            // Every non-Success result is reported as failure code 500.
            if (result == LocationService.Dtos.ErrEnumDto.ApiErrDto.Success)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
