/*
 * Builds the ZGX relay-close frame from Macid alone: $$|G5|Macid|0094| plus CR LF, expecting reply
 * code 0xA3; Param is not read, so it may be null.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.ZGX.Cmd
{
    /// <summary>
    /// 关闭继电器[直连]
    /// </summary>
    internal class CLOSERELAY : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> Data = new List<byte>();
            Data.AddRange(System.Text.Encoding.ASCII.GetBytes(string.Format("$$|G5|{0}|0094|", parameters.Macid)));
            // CR LF (0x0D 0x0A) ends every ZGX frame.
            Data.Add((byte)0X0D);
            Data.Add((byte)0X0A);

            CmdResultData r = new CmdResultData();
            r.Data = Data.ToArray();
            r.RespondCode = new byte[] { 0XA3 };
            return r;
        }
    }
}
