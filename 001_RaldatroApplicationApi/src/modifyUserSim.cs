/*
 * Sets the SIM number of the device user in macid through GpsUserBll, under both VerifyAuth and
 * VerifyExperience. The boolean result selects a success message or a failure message with code
 * 500.
 */
using Raldatro.GpsBasicsBll.UserInfo;

namespace Raldatro.Application.Api
{
    [VerifyAttribute.VerifyAuth(true)]
    [VerifyAttribute.VerifyExperience(true)]
    public class modifyUserSim : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.modifyUserSim; }
        }
        protected override object HandleRequest()
        {
            var gpsUserBll = new GpsUserBll();

            string macid = GetParameters("macid");
            string sim = GetParameters("sim");
            bool flag = gpsUserBll.UpdateGpsUserWhereMacidSetSim(macid, sim);
            if (!flag)
                return Response.Fail("修改SIM卡号失败", 500);

            return Response.Success("修改SIM卡号成功");

        }
    }
}
