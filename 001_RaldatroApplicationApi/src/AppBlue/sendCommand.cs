/*
 * Sends a command to a device through SendCommandBll after old-style authentication, and returns
 * whatever the BLL produces. The sender DTO is built from the request, with the macid acting as
 * the user name. It also carries user type USER, the experience flag set on, the caller's IP and a
 * fixed time zone of 8.
 */
using System;
using System.Web;
using Raldatro.Application.Api.Old;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Dtos.AppBlue;
using Raldatro.XMLSystem;

namespace Raldatro.Application.Api.AppBlue
{
    /// <summary>
    /// 让设备执行一条指令
    /// </summary>
    [VerifyAuth(false)]
    public class sendCommand : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.sendCommand; }
        }

        protected override object HandleRequest()
        {
            #region 评估信息
            var lang = string.IsNullOrEmpty(GetParameters("language")) ? "cn" : GetParameters("language");
            #endregion
            if (!BusinessOldVerification.Authe(this, false))
            {
                throw new RaldatroKit.Lib.DsnException.DsnException(XMLAPI.langs(lang, "userMessage2"));
            }

            Cmd_SenderDto cmd_SenderDto = new Cmd_SenderDto();
            cmd_SenderDto.Username = GetParameters("macid");
            cmd_SenderDto.UserType = "USER";
            cmd_SenderDto.Experience = true;
            // An absent id becomes Guid.Empty, while a non-empty id that is not a GUID makes
            // Guid.Parse throw.
            cmd_SenderDto.Id = string.IsNullOrEmpty(GetParameters("id")) ? System.Guid.Empty : System.Guid.Parse(GetParameters("id"));
            cmd_SenderDto.Ip = HttpContext.Current.Request.UserHostAddress;
            cmd_SenderDto.Language = lang;
            cmd_SenderDto.TimeZone = 8;

            // cmdNo follows the same rule through new Guid, and an absent cmd becomes an empty
            // string.
            Guid cmdNo = string.IsNullOrEmpty(GetParameters("cmdNo")) ? Guid.Empty : new Guid(GetParameters("cmdNo"));
            string cmd = string.IsNullOrEmpty(GetParameters("cmd")) ? "" : GetParameters("cmd");

            var bll = new GpsBasicsBll.AppBlue.SendCommandBll();
            var str = bll.SendCommand(cmd_SenderDto, cmd, cmdNo);
            return str;
        }
    }
}
