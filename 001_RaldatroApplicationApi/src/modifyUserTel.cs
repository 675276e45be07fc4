/*
 * Sets the contact telephone of the device user in macid through GpsUserBll, under both VerifyAuth
 * and VerifyExperience. The boolean result selects a success message or a failure message with
 * code 500.
 */
using Raldatro.GpsBasicsBll.UserInfo;

namespace Raldatro.Application.Api
{
    [VerifyAttribute.VerifyAuth(true)]
    [VerifyAttribute.VerifyExperience(true)]
    public class modifyUserTel : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.modifyUserTel; }
        }
        protected override object HandleRequest()
        {
            var gpsUserBll = new GpsUserBll();

            string macid = GetParameters("macid");
            string tel = GetParameters("tel");
            bool flag = gpsUserBll.UpdateGpsUserWhereMacidSetTel(macid, tel);
            if (!flag)
                return Response.Fail("修改联系电话失败", 500);
            
            return Response.Success("修改联系电话成功");

        }
    }
}
