/*
 * Encodes the request's url parameter as a QR code image through QRMakerUrlBll and returns the
 * bytes as a file response.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;

namespace Raldatro.Application.Api.UserSort
{
    [VerifyAuth(IsExperienceAccount = false)]
    public class QRMakerUrl : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.QRMakerUrl; }
        }

        protected override object HandleRequest()
        {
            string url = GetParameters("url");

            QRMakerUrlBll QRMakerUrl = new QRMakerUrlBll();

            byte[] paramByts = QRMakerUrl.QRMakerUrl(url);

            // The bytes are sent as image/png under the file name 二维码 (QR code).
            return Response.SuccessFile("二维码", paramByts, "image/png");
        }
    }
}
