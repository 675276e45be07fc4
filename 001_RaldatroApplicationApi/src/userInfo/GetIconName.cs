/*
 * Returns a device's display name and icon by macid, or a 500 failure when the lookup returns
 * null.
 */
using System.Web;
using Raldatro.GpsBasicsBll.UserInfo;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 获取设备图标
    /// </summary>
    [VerifyAttribute.VerifyAuth]
    public class GetIconName : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetIconName; }
        }

        protected override object HandleRequest()
        {
            GetIconNameBll iconName = new GetIconNameBll();
            var macid = GetParameters("macid");

            var result = iconName.GetIconName(macid);
            if (result != null)
            {
                // Built as a bare anonymous object rather than through Response.Success, with
                // success as the string "true" and objico exposed under the name icon.
                return new { success = "true", fullName = result.fullName, icon = result.objico };
            }
            return Response.Fail("", 500);
        }
    }
}
