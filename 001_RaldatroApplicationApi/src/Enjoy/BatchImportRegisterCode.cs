/*
 * Imports registration codes from the file uploaded as cardFile via
 * BatchImportRegisterCodeBll.ImportRegisterCode and returns the result. Unlike the mechanics
 * import, it passes no session user id.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Enjoy;
using Raldatro.GpsModel.Responses;

namespace Raldatro.Application.Api.Enjoy
{
    /// <summary>
    /// 批量导入注册码接口
    /// </summary>
    [VerifyAuth(true)]
    public class BatchImportRegisterCode : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.BatchImportRegisterCode;

        protected override object HandleRequest()
        {
            ParametFileData file = GetFile("cardFile");
            return Response.Success(new BatchImportRegisterCodeBll().ImportRegisterCode(file));
        }
    }
}
