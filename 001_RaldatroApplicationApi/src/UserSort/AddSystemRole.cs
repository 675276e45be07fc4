/*
 * Adds a system role: the JSON in the "data" parameter becomes a GetSystemRoleListDto, a few
 * fields are overwritten, and GetSystemRoleListBll.AddSystemRole's boolean picks between an empty
 * success and a 500.
 */
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;
using System;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    ///  添加系统角色
    /// </summary>
    [VerifyAuth(true)]
    public class AddSystemRole : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.AddSystemRole; }
        }

        protected override object HandleRequest()
        {
            var data = GetParameters("data");
            var dto = GetParameters("data").ToObject<GetSystemRoleListDto>();
            // A null DTO ends in a 500 before the business layer is called.
            if (dto == null) return Response.Fail("", System.Net.HttpStatusCode.InternalServerError);
            // Id is forced to Guid.Empty and Dealer4s and BS to zero, so the values the client
            // sent for them are never passed on.
            dto.Id = Guid.Empty;
            dto.Dealer4s = 0;
            dto.BS = 0;

            bool result = new GetSystemRoleListBll().AddSystemRole(dto);

            if (!result) return Response.Fail("", System.Net.HttpStatusCode.InternalServerError);

            return Response.Success("");
        }
    }
}
