/*
 * Updates one field of an account record. SetUserInfoBll receives the field name, the value, the
 * type, the login type and the target id, and its boolean decides between success and failure 500.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;
using System;

namespace Raldatro.Application.Api.UserSort
{
    [VerifyAuth(IsExperienceAccount = true)]
    public class SetUserInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SetUserInfo; }
        }

        protected override object HandleRequest()
        {
            string fieldName = GetParameters("fieldName");
            string fieldValue = GetParameters("fieldValue");
            string type = GetParameters("type");
            // Without LoginType the session's own login type is used. A value that is not a
            // LoginTypeEnum name or number makes Enum.Parse throw.
            LoginTypeEnum loginType = string.IsNullOrEmpty(GetParameters("LoginType")) ? LogingSession.LoginType : (LoginTypeEnum)Enum.Parse(typeof(LoginTypeEnum), GetParameters("LoginType"));
            // Without sortId the change applies to the logged-in account itself.
            Guid sortId = string.IsNullOrEmpty(GetParameters("sortId")) ? LogingSession.id : Guid.Parse(GetParameters("sortId"));
            bool isSuccess = new SetUserInfoBll().SetUserInfo(sortId, fieldName, fieldValue, type, loginType);

            if (isSuccess)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
