/*
 * Serves a stored picture by file name without requiring login. The data from
 * PictureServer.MachineZHPhoto is returned as an image/jpeg file, and a failure file response is
 * sent when the lookup returns null.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.OtherConfig;

namespace Raldatro.Application.Api.CarScreen
{
    [VerifyAuth(false)]
    public class RaldatroGetPic : ResponseOutput
    {
        public override MethodEnum Method { get { return MethodEnum.RaldatroGetPic; } }
        protected override object HandleRequest()
        {
            string fileName = GetParameters("fileName");
            var result = new PictureServer().MachineZHPhoto(fileName);
            if (result != null)
                return Response.SuccessFile(fileName, result, "image/jpeg");
            return Response.FailFile();
        }
    }
}
