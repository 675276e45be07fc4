/*
 * Builds the ZGX frame that turns the security alarm on: $$|G5|Macid|0091|0 plus CR LF, expecting
 * reply code 0xA6.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.ZGX.Cmd
{
    /// <summary>
    /// 打开安防警报[直连]
    /// </summary>
    internal class SAFEON : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> Data = new List<byte>();
            // Only Macid varies; Param is never read, so a request may leave it null.
            Data.AddRange(System.Text.Encoding.ASCII.GetBytes(string.Format("$$|G5|{0}|0091|0", parameters.Macid)));
            Data.Add((byte)0X0D);
            Data.Add((byte)0X0A);

            CmdResultData r = new CmdResultData();
            r.Data = Data.ToArray();
            r.RespondCode = new byte[] { 0XA6 };
            return r;
        }
    }
}
