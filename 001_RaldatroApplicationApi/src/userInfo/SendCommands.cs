/*
 * Sends a command to a device. It collects the target macid, command text, password, extra
 * parameters and command password, and fills in a send time. These are forwarded, with the
 * session's login type, user id and language, to SendCommandsBll.sendCommands, and the resulting
 * GpsUserSendCommandsDto is returned in a success response.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.FormatOutput.Data;
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;
    using Raldatro.LocationService.Dtos.GpsUserDto;
    using Raldatro.LocationService.Infrastructure;
    using System;

    /// <summary>
    /// 发送命令
    /// </summary>
    [VerifyAuth(true)]
    [VerifyExperience(true)]
    [VerifyModularOperation(Raldatro.GpsModel.OperationAuthorityType.SendCmd)]
    public class SendCommands : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SendCommands; }
        }

        protected override object HandleRequest()
        {
            SendCommandsBll sendCommandsBll = new SendCommandsBll();
            string param = GetParameters("macid");
            // The command is accepted under either cmd or CMD. The lowercase name wins whenever it
            // is non-empty.
            string cmd = string.IsNullOrEmpty(GetParameters("cmd")) ? GetParameters("CMD") : GetParameters("cmd");
            string pwd = GetParameters("pwd");
            string paramInfo = GetParameters("param");
            string cmdPassword = GetParameters("cmdPwd");//发送命令密码

            DateTime sendTime;
            // An absent or unparseable sendTime falls back to the current UTC time. A value that
            // does parse is used as DateTime.TryParse returns it.
            if (!DateTime.TryParse(GetParameters("sendTime"), out sendTime)) sendTime = DateTime.UtcNow;

            GpsUserSendCommandsDto answer = sendCommandsBll.sendCommands(param, cmd, pwd,
                paramInfo, LogingSession.LoginType,
                LogingSession.id, sendTime, cmdPassword, LogingSession.language);

            return Response.Success("", answer);
        }
    }
}
