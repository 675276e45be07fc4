/*
 * Sends a stored media file back to the caller as application/octet-stream, looking it up in
 * MultiMediaDownBll by fileName and UploadDate. A null buffer produces a file failure response
 * instead.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Multimedia;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.Application.Api.Multimedia
{
      [VerifyAuth(true)]
    public class MultiMediaDown : ResponseOutput
    {
          public override MethodEnum Method
          {
              get
              {
                  return MethodEnum.MultiMediaDown;
              }
          }
        protected override object HandleRequest()
        {
            MultiMediaDownBll multiMediaDownBll = new MultiMediaDownBll();
            String fileName = GetParameters("fileName");
            DateTime uploadTime = GetParameters("UploadDate").GetDateTime();
           Byte[] buff=multiMediaDownBll.MultiMediaDown(fileName, uploadTime);
           // The requested fileName is also used as the file name in the download response.
           if (buff != null)
               return Response.SuccessFile(fileName, buff, "application/octet-stream");
           else
               return Response.FailFile();
        }
    }
}
