/*
 * Saves alarm notification settings for a sort id after checking that the caller may act on it.
 * The target id, login type and option strings are read from the request, falling back to session
 * values. They are checked with BusinessVerification, then passed with the session's apply value
 * to SetUserNotifyAlarmInfoBll. Its boolean result becomes success or a 500 failure.
 */
using Raldatro.GpsBasicsBll.UserSort;
using System;
using Raldatro.GpsModel;
using Raldatro.Authe;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 设置全局断电切换报警
    /// </summary>
    [VerifyAuth(true)]
    public class SetUserNotifyAlarmInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SetUserNotifyAlarmInfo; }
        }

        protected override object HandleRequest()
        {
            // Without a sortId parameter the session's own id is used; a value that is not a Guid
            // makes Guid.Parse throw.
            Guid sortId = string.IsNullOrEmpty(GetParameters("sortId")) ? LogingSession.id : Guid.Parse(GetParameters("sortId"));
            // This comparison is case-sensitive: only exactly "APP" forces the session id and
            // ignores any sortId sent.
            if (LogingSession.apply == "APP")
            {
                sortId = LogingSession.id;
            }
            string type = GetParameters("type");
            string telephoneNumber = string.IsNullOrEmpty(GetParameters("telephoneNumber")) ? "" : GetParameters("telephoneNumber");
            string isLowerOpen = string.IsNullOrEmpty(GetParameters("isLowerOpen")) ? "" : GetParameters("isLowerOpen");
            string isOpen = string.IsNullOrEmpty(GetParameters("isOpen")) ? "" : GetParameters("isOpen");
            // Empty pieces are dropped, so "1,,2," yields the two entries "1" and "2".
            string[] acceptWarns = GetParameters("acceptWarns").Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            // Enum.Parse accepts a member name or a number and throws on unknown names; without
            // the parameter the session's login type is used.
            LoginTypeEnum tokenType = string.IsNullOrEmpty(GetParameters("LoginType")) ? LogingSession.LoginType : (LoginTypeEnum)Enum.Parse(typeof(LoginTypeEnum), GetParameters("LoginType"));
            // Enterprise types are checked as company access, all other types as equipment access.
            var verification = tokenType == LoginTypeEnum.ENTERPRISE ? new GpsBasicsBll.Authe.BusinessVerification().IsUseCompany(LogingSession, sortId) : new GpsBasicsBll.Authe.BusinessVerification().IsUseEquipment(LogingSession, sortId);
            if (verification == GpsBasicsBll.Authe.VerificationEnum.NoPower)
                return Response.Fail(lang("loginCk"), 50019);
            var isTrue = new SetUserNotifyAlarmInfoBll().SetUserNotifyAlarmInfo(sortId, type, telephoneNumber, isLowerOpen, isOpen, acceptWarns, LogingSession.apply, tokenType);
            if (isTrue)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
