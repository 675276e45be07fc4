/*
 * Sends a device command for server-side callers without any password check. For SAFEON and
 * SAFEOFF it first sets defence through SetDefenceBll with 1 or 0, using "BAIDU" for lang "cn" and
 * "GOOGLE" otherwise. It then resolves the command type and returns CommandSend's command id and
 * result name.
 */
using Raldatro.EquipmentCommand;
using Raldatro.GpsBasicsBll.Command;
using Raldatro.GpsBasicsBll.Enclosure;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Dtos.GpsUserDto;
using System;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class SendCommandsSpecialBll
    {
        /// <summary>
        /// 为服务端保留的接口方法  为了对命令权限的控制才有此方法
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="cmd"></param>
        /// <param name="param"></param>
        /// <param name="sendTime"></param>
        /// <param name="lang"></param>
        /// <returns></returns>
        public GpsUserSendCommandsDto SeedServer(string macid, string cmd, string param, DateTime sendTime, string lang = "cn")
        {
            if (cmd == "SAFEON" || cmd == "SAFEOFF")
            {
                int safeType = cmd == "SAFEON" ? 1 : 0;
                SetDefenceBll setDefence = new SetDefenceBll();
                setDefence.SetDefence(macid, safeType, lang == "cn" ? "BAIDU" : "GOOGLE", lang);
            }
            CommandSend command = new CommandSend();
            CommandTypeEnum comTypeEnum;
            // comTypeEnum is filled through the out parameter, and SendData receives it along with
            // the raw param string.
            command.IsCommandType(cmd, out comTypeEnum);
            GpsUserSendCommandsDto returnDto = new GpsUserSendCommandsDto();
            var result = command.SendData(macid, sendTime, comTypeEnum, param);
            returnDto.CmdNo = result.CommandId;
            returnDto.ReturnMsg = result.CmmmandSendResult.ToString();
            return returnDto;
        }
    }
}
