/*
 * Lists the users under a given account through userListBll after a legacy authorization check,
 * returning them in a legacy reply.
 */
using Raldatro.Application.Api.Old;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll;

using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Infrastructure;

using Raldatro.GpsBasicsBll.AppBlue;

using RaldatroKit.Lib.RenrinexException;
using System.Linq;
using Raldatro.XMLSystem;
using Raldatro.LocationService.Dtos.AppBlue;

namespace Raldatro.Application.Api.AppBlue
{
    /// <summary>
    /// 查看层级账户下的用户列表
    /// </summary>
    [VerifyAuth(false)]
    public class userList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.userList; }
        }

        protected override object HandleRequest()
        {
            string uid = GetParameters("uid");
            var lang = string.IsNullOrEmpty(GetParameters("language")) ? "cn" : GetParameters("language");
            // On failed authorization the localized userMessage2 text is thrown.
            if (!BusinessOldVerification.Authe(this, false))
            {
                throw new RenrinexException(XMLAPI.langs(lang, "userMessage2"));
            }//权限判断
            string mapType = GetParameters("mapType");

            // uid and mapType are passed unchanged to the BLL.
            var list = new userListBll().GetUserList(uid, mapType);

            // The list is returned under the key "user" rather than "result", with success "true"
            // and status empty.
            return new { success = "true", info = "0", status = "", user = list.ToArray() };//这个不是错误码，是标记，接手的提示     

        }
    }
}
