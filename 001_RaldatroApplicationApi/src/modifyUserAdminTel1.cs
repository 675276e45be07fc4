/*
 * Sets the first admin telephone of the device user found by macid to the adminTel1 parameter
 * through GpsUserBll. The boolean result selects a success message or a failure message with code
 * 500.
 */
using Raldatro.GpsBasicsBll.UserInfo;

namespace Raldatro.Application.Api
{
    [VerifyAttribute.VerifyAuth(true)]
    public class modifyUserAdminTel1 : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.modifyUserAdminTel1; }
        }
        protected override object HandleRequest()
        {
            var gpsUserBll = new GpsUserBll();

            string macid = GetParameters("macid");
            string AdminTel1 = GetParameters("adminTel1");
            bool flag = gpsUserBll.UpdateGpsUserWhereMacidSetAdminTel1(macid, AdminTel1);

            if (!flag)
                return Response.Fail("修改救援电话1失败", 500);

            return Response.Success("修改救援电话1成功");

        }
    }
}
