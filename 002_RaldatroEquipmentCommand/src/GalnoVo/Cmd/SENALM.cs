/*
 * Builds the vibration alarm setting command from the comma-separated Data and encodes the
 * "SENALM,...#" text as ASCII. For models G410 and X9a to X9d, the text is framed with
 * Assemble(128, ..., 0x01), the result expects reply code 21 and carries IsRepeat=1 in ExtData.
 * Every other model gets the plain Assemble(string) form with no reply expected.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// 震动报警设置指令
    /// </summary>
    class SENALM : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var MacName = parameters.GetExtend("MacName");
            // OFF is checked first; otherwise Data needs at least two items. For
            // example, "5,5" gives "SENALM,5,5#".
            var items = parameters.Param.Data.Split(',');
            string para;
            // The comparison is exact and case-sensitive, so "off" takes the two-item branch.
            if (items[0] == "OFF")
                para = "SENALM,OFF#";
            else
                para = string.Format($"SENALM,{items[0]},{items[1]}#");
            // The model names are matched exactly, so "g410" or an absent name falls to the plain,
            // no-reply branch.
            if (MacName == "G410" || MacName == "X9a" || MacName == "X9b" || MacName == "X9c" || MacName == "X9d")
            {
                var dic = new Dictionary<string, string>();
                dic["IsRepeat"] = "1";  //去重
                return new CmdResultData
                {
                    Data = Assembles.Assemble(128, Encoding.ASCII.GetBytes(para), 0x01),
                    RespondCode = new byte[] { 21 },
                    CanReply = ReplyEnum.YES,
                    ExtData = dic
                };
            }
            else
            {
                //震动报警判断时间:5,震动报警灵敏度:5
                return new CmdResultData
                {
                    Data = Assembles.Assemble(para),
                    CanReply = ReplyEnum.NO
                };
            }
        }
    }
}
