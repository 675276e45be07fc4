/*
 * Wraps Param.Data as "OFFLINE,<data>#" and sends it as ASCII bytes through the 128/0x01 overload,
 * with IsRepeat "1", respond code 0x15 and a reply expected. APP_SWITCH_ON sends the same shape
 * with the value fixed at "OFF".
 */
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class ONOFFNEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string mac = parameters.GetExtend("MacName");
            System.Collections.Generic.Dictionary<string, string> dic_list = new System.Collections.Generic.Dictionary<string, string>();
            dic_list["IsRepeat"] = "1";
            return new CmdResultData()
            {
                Data = Assembles.Assemble(128, Encoding.ASCII.GetBytes($"OFFLINE,{parameters.Param.Data}#"), 0x01),
                RespondCode = new byte[] { 0x15 },
                CanReply = ReplyEnum.YES,
                ExtData = dic_list
            };
        }
    }
}
