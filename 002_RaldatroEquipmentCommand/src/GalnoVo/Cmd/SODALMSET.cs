/*
 * Builds the overspeed alarm command from the comma-separated Data as ASCII "SODALM,...#" text,
 * framed by Assemble(128, ..., 0x01). The fixed values 1,1 are always inserted between the second
 * and third items. The result expects reply code 21 and carries IsRepeat=1 in ExtData.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// 超速报警
    /// </summary>
    class SODALMSET : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var MacName = parameters.GetExtend("MacName");
            var dic = new Dictionary<string, string>();
            dic["IsRepeat"] = "1";  //去重

            // Data needs three items unless the first is OFF. For example, "ON,80,60" gives
            // "SODALM,ON,80,1,1,60#".
            var items = parameters.Param.Data.Split(',');
            string para;
            // Only an exact uppercase "OFF" turns the alarm off. Any other first item, "off"
            // included, takes the three-item branch.
            if (items[0] == "OFF")
                para = "SODALM,OFF#";
            else
                para = string.Format($"SODALM,{items[0]},{items[1]},1,1,{items[2]}#");
            //A6 06 00 09 00 53 44 00 7B AD
            return new CmdResultData
            {
                Data = Assembles.Assemble(128, Encoding.ASCII.GetBytes(para), 0x01),
                RespondCode = new byte[]{21},
                CanReply = ReplyEnum.YES,
                ExtData = dic
            };
        }
    }
}
