/*
 * Builds the app-level "offline" command used by the front-end power switch. It is sent as a
 * global command: the ASCII text sits between a leading 0x80 byte and a trailing 1 byte, and the
 * reply is expected with code 0x15.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    ///  设备关机命令
    ///  这里的设备关机只是APP关机，前端界面开关控制，不是设备的关机命令
    /// </summary>
    internal class APP_SWITCH_OFF : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            //命令代号为 全局命令 不需要 加AFEX头 只需要128（0X80）开头，加上命令（例如:RELAY,0#） 然后加上1；
            //这里的命令一定要ASCII编码，不然容易出错

            string macname = parameters.GetExtend("MacName");
            // IsRepeat is set to "1" and travels with the result in ExtData, alongside the reply
            // code.
            var extData = new Dictionary<string, string>();
            extData["IsRepeat"] = "1";
            return new CmdResultData
            {
                Data = Assembles.Assemble((byte)0x80, Encoding.ASCII.GetBytes("OFFLINE,ON#"), (byte)1),
                RespondCode = new byte[] { 0x15 },
                CanReply = ReplyEnum.YES,
                ExtData = extData
            };
        }
    }
}
