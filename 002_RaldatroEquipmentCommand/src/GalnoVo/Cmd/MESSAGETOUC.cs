/*
 * Sends Param.Data unchanged as the command text. For G410 and X9a to X9d it goes as ASCII bytes
 * through the 128/0x01 overload, with IsRepeat "1" in ExtData and a reply expected. Other models
 * use the string overload and set only respond code 0x15, leaving CanReply at its default.
 */
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// 查询设备短信中心号码
    /// </summary>
    class MESSAGETOUC : CreateCommandAbstract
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
                    Data = Assembles.Assemble(128, Encoding.ASCII.GetBytes(parameters.Param.Data), 0x01),
                    RespondCode = new byte[] { 0x15 },
                    CanReply = ReplyEnum.YES,
                    ExtData = dic_list
                };
            }
            else
            {
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Param.Data),
                    RespondCode = new byte[] { 0x15 }
                };
            }
        }
    }
}
