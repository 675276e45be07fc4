/*
 * Dispatches on the "api" parameter. Only "save" is handled: it stores the uploaded "file" part
 * through FileServerBll.SaveGoFile and returns the resulting RaldatroFileSaveDto.
 */
using Raldatro.LocationService.Dtos.Utils;
using Raldatro.GpsBasicsBll.Utils;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsModel.Responses;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api.Utils
{
    /// <summary>
    /// 文件服务器
    /// </summary>
    [VerifyAuth(true)]
    public class FileServer : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.FileServer; }
        }

        protected override object HandleRequest()
        {
            string api       = string.IsNullOrEmpty(GetParameters("api")) ? "" : GetParameters("api");
    
            // A missing api parameter becomes "" and, like every value other than "save", falls to
            // the 500 failure.
            switch (api)
            {
                case "save":

                    // The file's bytes and its name are passed to the save call as separate
                    // arguments.
                    ParametFileData file = base.GetFile("file");
                    RaldatroFileSaveDto currDto = new FileServerBll().SaveGoFile(file.FileData, file.FileName);

                    return Response.Success("", currDto);
                default:
                    return Response.Fail("", 500);
            }
        }


    }
}
