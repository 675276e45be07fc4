/*
 * Sends a query whose form depends on MacName. G410 and X9a to X9d get "PARAM#" as ASCII bytes
 * through the 128/0x01 overload, with IsRepeat "1" and a reply expected. F1 and M1 get
 * "CXCS,000000#" with a reply expected. Any other model gets "PARAM#" through the string overload.
 */
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// 查询当前指令参数
    /// </summary>
    class PARAM : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string mac = parameters.GetExtend("MacName");
            if (mac == "G410" || mac == "X9a" || mac == "X9b" || mac == "X9c" || mac == "X9d")
            {
                System.Collections.Generic.Dictionary<string, string> dic_list = new System.Collections.Generic.Dictionary<string, string>();
                dic_list["IsRepeat"] = "1";
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(128, Encoding.ASCII.GetBytes("PARAM#"), 0x01),
                    RespondCode = new byte[] { 0x15 },
                    CanReply = ReplyEnum.YES,
                    ExtData = dic_list
                };
            }
            else if (mac == "F1" || mac == "M1")
            {
                return new CmdResultData()
                {
                    Data = Assembles.Assemble($"CXCS,000000#"),
                    RespondCode = new byte[] { 0x15 },
                    CanReply = ReplyEnum.YES
                };
            }
            else
            {
                // This fallback sets respond code 0x15 but leaves CanReply at its default, unlike
                // the two branches above.
                return new CmdResultData()
                {
                    Data = Assembles.Assemble($"PARAM#"),
                    RespondCode = new byte[] { 0x15 }
                };
            }

        }
    }
}
