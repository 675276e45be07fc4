/*
 * Updates an existing system role: the id comes from the "id" parameter and the new values from
 * the JSON in "data", and both go to GetSystemRoleListBll.EditSystemRole, with a 500 on a null DTO
 * or a false result.
 */
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;
using System;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.UserSort
{
      /// <summary>
    ///  编辑系统角色
    /// </summary>
     [VerifyAuth(true)]
    public class EditSystemRole : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.EditSystemRole; }
        }

        protected override object HandleRequest()
        {
            // id is parsed before data is read, so a malformed id throws even when the body is
            // valid.
            Guid Id = Guid.Parse(GetParameters("id"));
            var data = GetParameters("data");
            var dto = GetParameters("data").ToObject<GetSystemRoleListDto>();
            if (dto == null) return Response.Fail("", System.Net.HttpStatusCode.InternalServerError);

            // As in AddSystemRole, Dealer4s and BS are zeroed, but the DTO's own Id is left as
            // sent and the separate id value is passed alongside it.
            dto.Dealer4s = 0;
            dto.BS = 0;

            bool result = new GetSystemRoleListBll().EditSystemRole(dto,Id);

            if (!result) return Response.Fail("", System.Net.HttpStatusCode.InternalServerError);

            return Response.Success("");
        }
    }
}
