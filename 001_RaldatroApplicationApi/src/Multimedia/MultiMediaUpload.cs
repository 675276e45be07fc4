/*
 * Takes the uploaded file from the FileData field and hands it to MultiMediaUploadBll. The
 * resulting DTO is returned as success, or failure code 500 is returned when the upload yields
 * null.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Multimedia;

namespace Raldatro.Application.Api.Multimedia
{
      [VerifyAuth(true)]
    public class MultiMediaUpload : ResponseOutput
    {
          public override MethodEnum Method
          {
              get
              {
                  return MethodEnum.MultiMediaUpload;
              }
          }
          protected override object HandleRequest()
          {
              MultiMediaUploadBll multiMediaUpload = new MultiMediaUploadBll();
              var fileData = GetFile("FileData");
              var fileDto = multiMediaUpload.MultiMediaUpload(fileData);
              if (fileDto != null)
                  return Response.Success("", fileDto);
              return Response.Fail("", 500);
          }
    }
}
