using Raldatro.EquipmentCommand;
using Raldatro.GpsBasicsBll.Command;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    /// 断油电、解锁、锁车: sends a state command to a device, or, given the number of a command
    /// sent before, tells whether the device has answered it.
    /// </summary>
    public class SetUserStatusBll
    {
        public SetUserStatusDto SetUserStatus(string macid, string cmdNo, string cmd, string param, string pwd, Guid loginId, LoginTypeEnum loginType, string cmdPwd, string language)
        {
            Guid commandId;
            if (Guid.TryParse(cmdNo, out commandId) && commandId != Guid.Empty)
            {
                var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var sent = factory.CreateEquipmentCmd().Query().Where(row => row.Id == commandId).SingleOrDefault();
                bool answered = sent == null || sent.IsOK == true;
                return new SetUserStatusDto { success = "true", err = "0", info = "", data = new { cmdNo = commandId, isSuccess = answered ? 1 : 0 }, message = "" };
            }

            var command = new CommandSend();
            CommandTypeEnum commandType;
            var result = command.IsCommandType(cmd, out commandType);
            if (result == CmmmandSendResultType.Nonsupport)
            {
                return Answer(result, Guid.Empty);
            }
            if (!command.AuthPassWord(loginId, pwd, commandType, loginType) || !command.AotuCmdPassWord(macid, commandType, cmdPwd))
            {
                return Answer(CmmmandSendResultType.PWD_ERROR, Guid.Empty);
            }
            var sentData = command.SendData(macid, DateTime.UtcNow, commandType, param);
            return Answer(sentData.CmmmandSendResult, sentData.CommandId);
        }

        static SetUserStatusDto Answer(CmmmandSendResultType result, Guid commandId)
        {
            bool failed = new CommandReturnData { CmmmandSendResult = result }.IsError;
            return new SetUserStatusDto
            {
                success = failed ? "false" : "true",
                err = failed ? "1" : "0",
                info = result.ToString(),
                data = new { cmdNo = commandId },
                message = result.ToString()
            };
        }
    }
}
