/*
 * Builds the ZGX version query from Macid alone: $$|G5|Macid|0013|00 plus CR LF, expecting reply
 * code 0xA8.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.ZGX.Cmd
{
    /// <summary>
    /// 读取终端版本号[直连]
    /// </summary>
    internal class GETVERSION : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> Data = new List<byte>();
            // Unlike most ZGX frames, this text has no | before CR LF.
            Data.AddRange(System.Text.Encoding.ASCII.GetBytes(string.Format("$$|G5|{0}|0013|00", parameters.Macid)));
            Data.Add((byte)0X0D);
            Data.Add((byte)0X0A);

            CmdResultData r = new CmdResultData();
            r.Data = Data.ToArray();
            r.RespondCode = new byte[] { 0XA8 };
            return r;
        }
    }
}
