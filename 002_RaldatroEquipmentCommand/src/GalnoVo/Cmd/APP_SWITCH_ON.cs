/*
 * Builds the fixed text "OFFLINE,OFF#" for every device model. It passes the text as ASCII bytes
 * through the Assemble overload that takes 128 and 0x01, and returns it with respond code 0x15, a
 * reply expected, and an ExtData map with IsRepeat set to "1".
 */
using System.Collections.Generic;
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// 激活APP实时模式
    /// </summary>
    class APP_SWITCH_ON : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string mac = parameters.GetExtend("MacName");
            Dictionary<string, string> dic_list = new Dictionary<string, string>();
            dic_list["IsRepeat"] = "1";
            return new CmdResultData()
            {
                Data = Assembles.Assemble(128, Encoding.ASCII.GetBytes("OFFLINE,OFF#"), 0x01),
                RespondCode = new byte[] { 0x15 },
                CanReply= ReplyEnum.YES,
                ExtData = dic_list
            };
        }
    }
}
