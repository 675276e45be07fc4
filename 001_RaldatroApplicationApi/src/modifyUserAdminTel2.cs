/*
 * Sets the second admin telephone of the device user found by macid to the adminTel2 parameter
 * through GpsUserBll. The boolean result selects a success message or a failure message with code
 * 500.
 */
using Raldatro.GpsBasicsBll.UserInfo;

namespace Raldatro.Application.Api
{
    [VerifyAttribute.VerifyAuth(true)]
    class modifyUserAdminTel2 : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.modifyUserAdminTel2; }
        }
        protected override object HandleRequest()
        {
            var gpsUserBll = new GpsUserBll();

            string macid = GetParameters("macid");
            string AdminTel2 = GetParameters("adminTel2");
            bool flag = gpsUserBll.UpdateGpsUserWhereMacidSetAdminTel2(macid, AdminTel2);

            if (!flag)
                return Response.Fail("修改救援电话2失败", 500);

            return Response.Success("修改救援电话2成功");

        }
    }
}
