/*
 * Looks up personal information for an optional sortId and qrCodeId without requiring login, using
 * Guid.Empty for either one left blank. A null result from the business layer becomes a failure
 * with code 500.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
using Raldatro.LocationService.Dtos.DraveNexDtos;
namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// 获得对应当前账户的个人信息
    /// </summary
    [VerifyAuth(false)]
    public class getUserInfo : ResponseOutput
    {
        public override MethodEnum Method { get { return MethodEnum.getUserInfo; } }
        protected override object HandleRequest()
        {
            // A non-blank but malformed value makes the Guid constructor throw rather than fall
            // back to Guid.Empty.
            Guid sortId = string.IsNullOrEmpty(GetParameters("sortId")) ? Guid.Empty : new Guid(GetParameters("sortId"));
            Guid qrCodeId = string.IsNullOrEmpty(GetParameters("qrCodeId")) ? Guid.Empty : new Guid(GetParameters("qrCodeId"));
            GetUserInfoBll bll = new GetUserInfoBll();
            GetUserInfoDto result = bll.getUserInfo(sortId, qrCodeId);
            if (result != null)
            {
                return Response.Success("", result);
            }

            return Response.Fail("", 500);

        }
    }
}
