/*
 * Builds the ZGX reset frame from Macid alone: $$|G5|Macid|0032 plus CR LF, with no trailing | and
 * no reply code.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.ZGX.Cmd
{
    /// <summary>
    /// 复位[直连]
    /// </summary>
    internal class RESET : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> Data = new List<byte>();
            Data.AddRange(System.Text.Encoding.ASCII.GetBytes(string.Format("$$|G5|{0}|0032", parameters.Macid)));
            Data.Add((byte)0X0D);
            Data.Add((byte)0X0A);

            CmdResultData r = new CmdResultData();
            r.Data = Data.ToArray();
            // Without a RespondCode the CmdResultData default of null is kept, though CanReply
            // remains YES.
            return r;
        }
    }
}
