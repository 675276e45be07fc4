/*
 * Changes the notification and alarm phone number or email for a company or a device. The login
 * type and target id come from the request, or from the logged-in session when they are absent.
 * The caller's rights on that target are checked first. ModifyNotifyNumberBll's boolean result
 * then maps to success or an internal-server-error failure.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 修改通知及报警手机号码及邮箱   返回时推荐用GetUserNotifyAlarmInfo接口，它比search返回的数据更完整
    /// </summary>
    [VerifyAuth(true)]
    public class ModifyNotifyNumberMax : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.ModifyNotifyNumberMax; }
        }
        protected override object HandleRequest()
        {
            string _telephoneNumber = GetParameters("telephoneNumber") ;

            // An empty or missing LoginType falls back to the session's login type. A non-empty
            // value that Enum.Parse cannot read throws instead of falling back.
            LoginTypeEnum _loginType = string.IsNullOrEmpty(GetParameters("LoginType")) ? LogingSession.LoginType : (LoginTypeEnum)Enum.Parse(typeof(LoginTypeEnum), GetParameters("LoginType"));
            // Without a sortId the session's own id is the target, so callers edit their own
            // record by default. A malformed Guid throws.
            Guid _sortId = string.IsNullOrEmpty(GetParameters("sortId")) ? LogingSession.id : Guid.Parse(GetParameters("sortId"));
            string _type = GetParameters("type");
            // ENTERPRISE logins are checked as owning a company with this id. Every other login
            // type is checked as using a device with it.
            var verification = _loginType == LoginTypeEnum.ENTERPRISE ? new GpsBasicsBll.Authe.BusinessVerification().IsUseCompany(LogingSession, _sortId) : new GpsBasicsBll.Authe.BusinessVerification().IsUseEquipment(LogingSession, _sortId);
            if (verification == GpsBasicsBll.Authe.VerificationEnum.NoPower)
                return Response.Fail(lang("loginCk"), 50019);

            bool result = new ModifyNotifyNumberBll().ModifyNotifyNumber(_sortId, _telephoneNumber, _type, _loginType);
            if (result)
                return Response.Success("");
            else
                return Response.Fail("", System.Net.HttpStatusCode.InternalServerError);
        }
    }
}
