/*
 * Returns the advanced-function state for the user whose Guid is in the userid parameter, as
 * reported by AdvancedSettingBll.AdvancedFunctionInfo.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.Application.Api.VerifyAttribute;
using System;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 获取高级功能状态
    /// </summary>
    [VerifyAuth(true)]
    public class GetAdvancedFunctionInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetAdvancedFunctionInfo; }
        }

        protected override object HandleRequest()
        {
            // Guid.Parse throws on a missing or malformed userid.
            Guid userId = Guid.Parse(GetParameters("userid"));
            return Response.Success("", new AdvancedSettingBll().AdvancedFunctionInfo(userId));
        }
    }
}
