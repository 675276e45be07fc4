/*
 * Builds the ZGX relay-open frame from Macid alone: $$|G5|Macid|0095| plus CR LF, expecting reply
 * code 0xA4.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.ZGX.Cmd
{
    /// <summary>
    /// 打开继电器[直连]
    /// </summary>
    internal class OPENRELAY : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> Data = new List<byte>();
            // Pairs with CLOSERELAY, which uses code 0094 and reply 0xA3; Param is not read.
            Data.AddRange(System.Text.Encoding.ASCII.GetBytes(string.Format("$$|G5|{0}|0095|", parameters.Macid)));
            Data.Add((byte)0X0D);
            Data.Add((byte)0X0A);

            CmdResultData r = new CmdResultData();
            r.Data = Data.ToArray();
            r.RespondCode = new byte[] { 0XA4 };
            return r;
        }
    }
}
