/*
 * Updates a sort record's contact, phone, address and name. It builds a WeChatUserSortDto keyed by
 * the "id" parameter and passes it to WeChatModifyUserSortBll. A true result gives success and
 * false gives a 500 failure.
 */
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.Application.Api.VerifyAttribute;
using System;
using Raldatro.LocationService.Dtos.ErrEnumDto;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 微信修改个人档案信息
    /// </summary>
    [VerifyAuth(true)]
    [VerifyExperience(true)]
    [VerifyCompanyOperation("id")]
    public class WeChatModifyUserSort : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.WeChatModifyUserSort; }
        }

        protected override object HandleRequest()
        {
            WeChatModifyUserSortBll bll = new WeChatModifyUserSortBll();
            WeChatUserSortDto dto = new WeChatUserSortDto();

            // The "id" parameter, also named in VerifyCompanyOperation, must be a Guid or the
            // constructor throws.
            dto.custid          = new Guid(GetParameters("id"));
            // Missing or empty text fields are sent as "", so these four DTO fields are filled
            // with text rather than null.
            dto.contact         = string.IsNullOrEmpty(GetParameters("contact")) ? "" : GetParameters("contact");
            dto.phone           = string.IsNullOrEmpty(GetParameters("phone")) ? "" : GetParameters("phone");
            dto.addr            = string.IsNullOrEmpty(GetParameters("addr")) ? "" : GetParameters("addr");
            dto.name            = string.IsNullOrEmpty(GetParameters("name")) ? "" : GetParameters("name");

            if (bll.WeChatModifyUserSort(dto))
            {
                return Response.Success("");
            }
            else
            {
                return Response.Fail("", 500);
            }
        }
    }
}
