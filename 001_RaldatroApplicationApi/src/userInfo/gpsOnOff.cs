/*
 * Switches a device's GPS state and returns a fixed success object, or a failure when the business
 * layer reports false.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using System.Web;

namespace Raldatro.Application.Api.userInfo
{
    [VerifyAttribute.VerifyAuth]
    public class gpsOnOff : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.gpsOnOff; }
        }

        protected override object HandleRequest()
        {
            // int.Parse throws if state is missing or not numeric.
            int state = int.Parse(GetParameters("state"));
            string macid = GetParameters("macid");
            GpsOnOffBll bll = new GpsOnOffBll();
            var success = bll.GetGpsInfo(state, macid);

            if (!success)
                return Response.Fail("设置状态失败", 500);

            // Success is a hand-built object with err 200 and fixed messages.
            return new { success = "true", err = 200, errMsg = "取状态成功", msg = "修改成功" };
        }
    }
}
