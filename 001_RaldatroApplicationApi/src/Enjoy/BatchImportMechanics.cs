/*
 * Imports an uploaded file from the cardFile form field through
 * BatchImportRegisterCodeBll.ImportMechanics, tagged with the logged-in user's id. The import
 * result is returned as success data.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Enjoy;
using Raldatro.GpsModel.Responses;

namespace Raldatro.Application.Api.Enjoy
{
    /// <summary>
    /// 批量导入保险机构管理 
    /// </summary>
    [VerifyAuth(true)]
    public class BatchImportMechanics : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.BatchImportMechanics;

        protected override object HandleRequest()
        {
            ParametFileData file = GetFile("cardFile");
            return Response.Success(new BatchImportRegisterCodeBll().ImportMechanics(file, LogingSession.id));
        }
    }
}
