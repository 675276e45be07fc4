/*
 * Builds a ZGX frame $$|G5|Macid|0034|data| plus CR LF, inserting Param.Data verbatim with no
 * range check.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.ZGX.Cmd
{
    /// <summary>
    /// 主动点名[直连]
    /// </summary>
    internal class COMPOSITEMODE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> Data = new List<byte>();
            Data.AddRange(System.Text.Encoding.ASCII.GetBytes(string.Format("$$|G5|{0}|0034|{1}|", parameters.Macid, parameters.Param.Data)));
            Data.Add((byte)0X0D);
            Data.Add((byte)0X0A);

            CmdResultData r = new CmdResultData();
            r.Data = Data.ToArray();
            // No RespondCode is set, so it stays null from the CmdResultData constructor while
            // CanReply keeps its default of YES.
            return r;
        }
    }
}
