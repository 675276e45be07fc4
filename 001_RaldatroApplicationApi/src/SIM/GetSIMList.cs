/*
 * Builds a paging and filter parameter object from the request and returns GetSIMListBll's result
 * unchanged, without wrapping it in Response.
 */
using System;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.GpsBasicsBll.SIM;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.SIM
{
    /// <summary>
    /// 获取SIM列表
    /// </summary>
    [VerifyAuth]
    [VerifyCompanyOperation("custid")]
    public class GetSIMList:ResponseOutput
    {
        /// <summary>
        /// 方法名
        /// </summary>
        public override MethodEnum Method { get { return MethodEnum.GetSIMList; } }

        protected override object HandleRequest()
        {
            GetProductManageParameterDto dto = new GetProductManageParameterDto();

            var logn_id = LogingSession.id;
            dto.info = string.IsNullOrEmpty(GetParameters("info")) ? "" : GetParameters("info");
            // Missing ppage, currentPage and total default to 20, 1 and 0. Non-numeric values make
            // Convert.ToInt32 throw FormatException.
            dto.ppage = string.IsNullOrEmpty(GetParameters("ppage")) ? 20 : Convert.ToInt32(GetParameters("ppage"));
            // A missing custid passes Guid.Empty, while a missing school_id falls back to the
            // logged-in id; malformed Guids throw.
            dto.custid = string.IsNullOrEmpty(GetParameters("custid")) ? Guid.Empty : new Guid(GetParameters("custid"));
            dto.school_id = string.IsNullOrEmpty(GetParameters("school_id")) ? logn_id : new Guid(GetParameters("school_id"));
            dto.currentPage = string.IsNullOrEmpty(GetParameters("currentPage")) ? 1 : Convert.ToInt32(GetParameters("currentPage"));
            // cPage is passed on as the raw string, with no default or parsing.
            dto.cPage = GetParameters("cPage");
            dto.total = string.IsNullOrEmpty(GetParameters("total")) ? 0 : Convert.ToInt32(GetParameters("total"));
            
            var contex = new GetSIMListBll().GetSIMList(logn_id, dto);
            return contex;
        }
    }
}
