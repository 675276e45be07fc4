/*
 * For GW005A_L, GW005B and G29 it sends the single text "SWMODE,0,0#" and expects a reply. For
 * other models it joins two assembled packets, "LEVEL,5#" then "TIMERLONG,0#", into one byte
 * array. That second branch sets a respond code but leaves CanReply at its default.
 */
using System.Collections.Generic;
using System.Linq;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// G21省电/正常模式
    /// </summary>
    class CUTWORKING : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string mac = parameters.GetExtend("MacName");
            if(mac== "GW005A_L" || mac == "GW005B" || mac == "G29")
            {
                return new CmdResultData()
                {
                    Data = Assembles.Assemble("SWMODE,0,0#"),
                    RespondCode = new byte[] { 0x15 },
                    CanReply=ReplyEnum.YES
                };
            }
            else
            {
                List<byte> lstData = new List<byte>();
                // The LEVEL packet's bytes come first in Data, the same order LONGSTANDBYMODE uses
                // with "LEVEL,0#".
                lstData.AddRange(Assembles.Assemble("LEVEL,5#").ToList());
                lstData.AddRange(Assembles.Assemble("TIMERLONG,0#").ToList());
                return new CmdResultData()
                {
                    Data = lstData.ToArray(),
                    RespondCode = new byte[] { 0x15 },
                };
            }
        }
    }
}
