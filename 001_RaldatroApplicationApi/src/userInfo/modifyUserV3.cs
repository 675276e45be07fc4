/*
 * Renames a device by macid for the session user and reports failure when the business layer
 * returns zero or less. An experience-account check is declared as well.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using System.Web;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// modifyUserV3
    /// </summary>
    [VerifyAttribute.VerifyAuth]
    [VerifyAttribute.VerifyExperience]
    public class modifyUserV3 : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.modifyUserV3; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");

            string fullName = GetParameters("fullName");
            ModifyUserV3Bll bll = new ModifyUserV3Bll();
            // The session id is passed with the new name.
            int state = bll.GetModifyUser(macid, fullName, LogingSession.id);

            // Any value of 1 or more counts as success.
            if (state <= 0)
                return Response.Fail("查询失败", 500);

            return Response.Success("查询成功");
        }
    }
}
