/*
 * Returns a page of sub-user device statuses for a customer, filling defaults for the optional
 * parameters before calling the business layer with the session id.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Dtos.UserInfo;
using System;
using System.Web;

namespace Raldatro.Application.Api.userInfo
{
    [VerifyAttribute.VerifyAuth]
    [VerifyAttribute.VerifyCompanyOperation("custId")]
    public class getSubUserStatusList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getSubUserStatusList; }
        }

        protected override object HandleRequest()
        {
            GetSubUserStatusListBll subUserStatusListBll = new GetSubUserStatusListBll();
            GetSubUserStatusParameterDto parameterDto = new GetSubUserStatusParameterDto();
            // The range is split on '-': "0-7" becomes ["0","7"]. Split throws if range is absent
            // and the parameter is null.
            parameterDto.range = GetParameters("range").Split('-');
            parameterDto.type = GetParameters("type");
            // Defaults to heart_time when expireType is empty.
            parameterDto.expireType = string.IsNullOrEmpty(GetParameters("expireType"))
                ? "heart_time"
                : GetParameters("expireType");
            parameterDto.custId = GetParameters("custId");
            // Page size defaults to 20 and page number to 1; Convert.ToInt32 throws on non-numeric
            // values.
            parameterDto.pageSize = string.IsNullOrEmpty(GetParameters("pageSize"))
                ? 20
                : Convert.ToInt32(GetParameters("pageSize"));
            parameterDto.currentPage = string.IsNullOrEmpty(GetParameters("pageNo"))
                ? 1
                : Convert.ToInt32(GetParameters("pageNo"));
            var sid = LogingSession.id;
            GetSubUserStatusListDto res = subUserStatusListBll.GetUserList(parameterDto, sid);
            // The DTO is returned without a success wrapper.
            return res;
        }
    }
}
