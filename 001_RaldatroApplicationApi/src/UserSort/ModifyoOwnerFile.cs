/*
 * Updates a piece of equipment's owner file from the JSON in "data" through
 * OwnerFileBll.ModifyoOwnerFile, logs the parsed DTO at debug level, and answers with an empty
 * success or a 500.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Log;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 修改车机档案信息
    /// </summary>
    [VerifyAuth(true)]
    public class ModifyoOwnerFile : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.ModifyoOwnerFile; }
        }
        protected override object HandleRequest()
        {
            var data = GetParameters("data");            

            var dto = GetParameters("data").ToObject<OwnerFileDto>();
                     Logger.DebugFormat(dto.ToJson());
            // A null DTO returns a 500 before OwnerFileBll is called.
            if (dto == null) return Response.Fail("", System.Net.HttpStatusCode.InternalServerError);
            Logger.DebugFormat(dto.ToJson());
           // Only the business call's boolean picks the response; no detail of a failure reaches
           // the client.
           if(new OwnerFileBll().ModifyoOwnerFile(dto))
             return Response.Success("");
           else
             return Response.Fail("", System.Net.HttpStatusCode.InternalServerError);
        }
    }
}
