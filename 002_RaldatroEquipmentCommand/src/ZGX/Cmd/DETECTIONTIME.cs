/*
 * Builds a ZGX frame $$|G5|Macid|0067|data| plus CR LF; Param.Data passes through unchecked, so
 * the caller must validate it.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.ZGX.Cmd
{
    /// <summary>
    /// 推送时间[直连ZGX]
    /// </summary>
    internal class DETECTIONTIME : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> Data = new List<byte>();
            Data.AddRange(System.Text.Encoding.ASCII.GetBytes(string.Format("$$|G5|{0}|0067|{1}|", parameters.Macid, parameters.Param.Data)));
            Data.Add((byte)0X0D);
            Data.Add((byte)0X0A);

            CmdResultData r = new CmdResultData();
            r.Data = Data.ToArray();
            // RespondCode stays null, so no reply code is attached.
            return r;
        }
    }
}
