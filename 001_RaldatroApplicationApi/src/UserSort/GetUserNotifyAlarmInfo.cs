/*
 * Reads the notification and alarm contacts for a sort id and login type through
 * GetUserNotifyAlarmInfoBll; both values come from the request or fall back to the session.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 获取通知及报警手机号码及邮箱 
    /// </summary>
     [VerifyAuth(true)]
    public class GetUserNotifyAlarmInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetUserNotifyAlarmInfo; }
        }
        protected override object HandleRequest()
        {
            string _type = GetParameters("type");
            // An empty sortId becomes Guid.Empty, and a non-empty one that is not a GUID throws.
            Guid _sortId = string.IsNullOrEmpty(GetParameters("sortId")) ? Guid.Empty : new Guid(GetParameters("sortId"));

            // For APP sessions the requested sortId is replaced by the session's own id, whatever
            // the request said.
            if (LogingSession.apply == "APP")
            {
                _sortId = LogingSession.id; 
            }

            // An empty LoginType falls back to the session's; otherwise Enum.Parse accepts a
            // member name or a numeric string and throws on an unknown name.
            LoginTypeEnum _loginType = string.IsNullOrEmpty(GetParameters("LoginType")) ? LogingSession.LoginType : (LoginTypeEnum)Enum.Parse(typeof(LoginTypeEnum), GetParameters("LoginType"));

            var result = new GetUserNotifyAlarmInfoBll().GetUserNotifyAlarmInfo(_sortId, _type, _loginType);

            return Response.Success(result);
        }
    }
}
