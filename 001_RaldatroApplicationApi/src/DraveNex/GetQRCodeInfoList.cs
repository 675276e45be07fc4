/*
 * Pages through QR code records. Request parameters fill a GetProductManageParameterDto with
 * defaults, and GetQRCodeInfoListBll runs the query with the session id and time zone. The
 * resulting DTO is returned as it is, not wrapped in Response.Success.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
using Raldatro.LocationService.Dtos.DraveNexDtos;
using Raldatro.LocationService.Dtos.UserInfo;
using System;

namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// 获得二维码详细信息
    /// </summary
    [VerifyAuth(true)]
    [VerifyCompanyOperation("custid")]
    public class GetQRCodeInfoList : ResponseOutput
    {
        public override MethodEnum Method { get { return MethodEnum.GetQRCodeInfoList; } }
        protected override object HandleRequest()
        {
            GetProductManageParameterDto dto = new GetProductManageParameterDto();
            Guid schoolId = LogingSession.id;
            dto.info = string.IsNullOrEmpty(GetParameters("info")) ? "" : GetParameters("info");
            // The defaults are 20 rows per page, page 1, total 0 and custid Guid.Empty.
            // Convert.ToInt32 throws on non-numeric text.
            dto.ppage = string.IsNullOrEmpty(GetParameters("ppage")) ? 20 : Convert.ToInt32(GetParameters("ppage"));
            dto.custid = string.IsNullOrEmpty(GetParameters("custid")) ? Guid.Empty : new Guid(GetParameters("custid"));
            // school_id falls back to the logged-in id, while the query call itself always
            // receives the session id as its first argument.
            dto.school_id = string.IsNullOrEmpty(GetParameters("school_id")) ? schoolId : new Guid(GetParameters("school_id"));
            dto.currentPage = string.IsNullOrEmpty(GetParameters("currentPage")) ? 1 : Convert.ToInt32(GetParameters("currentPage"));
            // cPage is copied raw, with no default.
            dto.cPage = GetParameters("cPage");
            dto.total = string.IsNullOrEmpty(GetParameters("total")) ? 0 : Convert.ToInt32(GetParameters("total"));
            GetQRCodeInfoListDto result = new GetQRCodeInfoListBll().GetQRCodeInfoList(schoolId, dto, LogingSession.timeZone);
            return result;
        }
    }
}
