/*
 * Sends a command and its param to one device through SendCommandsSpecialBll.SeedServer, with the
 * language argument fixed to "cn". The call's result is returned as a success.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;
    using Raldatro.LocationService.Dtos.GpsUserDto;
    using System;
    using Raldatro.Framework.Log;
    using Raldatro.LocationService.Infrastructure;

    /// <summary>
    /// 远程命令接口(针对USR-M100特殊设备)
    /// </summary>
    [VerifyAuthAttribute(true)]

    public class SendCommandsSpecial : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SendCommandsSpecial; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            // The command name is accepted under either cmd or CMD; the lower-case key wins
            // whenever it is non-empty.
            string cmd = string.IsNullOrEmpty(GetParameters("cmd")) ? GetParameters("CMD") : GetParameters("cmd");
            string param = GetParameters("param");
            DateTime sendTime;
            // A missing or unparsable sendTime falls back to the current UTC time.
            if (!DateTime.TryParse(GetParameters("sendTime"), out sendTime))
                sendTime = DateTime.UtcNow;

            var data = new SendCommandsSpecialBll().SeedServer(macid, cmd, param, sendTime, "cn");

            return Response.Success("", data);
        }
    }
}
