/*
 * Updates a device's name and SIM number by macid for the session user, and fails when the
 * business layer returns a count of zero or less.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using System.Web;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// modifyUserNameSim
    /// </summary>
    [VerifyAttribute.VerifyAuth]
    public class modifyUserNameSim : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.modifyUserNameSim; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");

            string fullName = GetParameters("fullName");
            string sim = GetParameters("sim");

            ModifyUserV3Bll bll = new ModifyUserV3Bll();
            // state is the value returned by the business layer; a value of 1 or more means the
            // update succeeded.
            int state = bll.GetModifyUserAndSim(macid, fullName, sim, LogingSession.id);
            // Zero and negative values both give a 500.
            if (state <= 0)
                return Response.Fail("查询失败", 500);

            return Response.Success("查询成功");
        }
    }
}
