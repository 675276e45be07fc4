using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// 移动报警指令
    /// </summary>
    class REMOVEALARM : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var MacName = parameters.GetExtend("MacName");

            // IsRepeat=1 is always sent in ExtData for this binary-framed command.
            var dic = new Dictionary<string, string>();
            dic["IsRepeat"] = "1";  //去重

            // Data needs at least two comma-separated items unless the first item is
            // OFF. "OFF,x" collapses to "REMALM,OFF#".
            var items = parameters.Param.Data.Split(',');
            //REMALM,移动判断时间,弯控制灵敏度#(以秒单位)
            string para;
            if (items[0] == "OFF")
                para = "REMALM,OFF#";
            else
                para = string.Format($"REMALM,{items[0]},{items[1]}#");
            //A6 06 00 06 00 52 4D 00 52
            //移动判断时间:5 弯控制灵敏度:5
            return new CmdResultData
            {
                Data = Assembles.Assemble(128, Encoding.ASCII.GetBytes(para), 0x01),
                RespondCode = new byte[] { 21 },
                CanReply = ReplyEnum.YES,
                ExtData = dic
            };
        }
    }
}
