/*
 * Passes the integer param unchanged to AdvancedSettingBll.SetUncontactAlarm for userid. It
 * returns success when that call reports true and failure code 500 otherwise.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserInfo;
using System;

namespace Raldatro.Application.Api.userInfo
{
    //设置不接受位置报告
    [VerifyAuthAttribute(true)]
    public class SetUncontact : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SetUncontact; }
        }

        protected override object HandleRequest()
        {
            Guid userid = Guid.Parse(GetParameters("userid"));
            // Unlike the sibling switch endpoints, param stays an int here rather than becoming a
            // bool.
            int valu = int.Parse(GetParameters("param"));

            bool result = new AdvancedSettingBll().SetUncontactAlarm(userid, valu);

            if (!result)
                return Response.Fail("", 500);

            return Response.Success("");
        }
    }
}
