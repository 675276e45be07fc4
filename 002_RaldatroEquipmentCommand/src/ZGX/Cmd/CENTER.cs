/*
 * Builds the ZGX set-center frame: the ASCII line $$|G5|Macid|0079|1|0,data,0| followed by CR LF,
 * with reply code 0xA9 to check.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.ZGX.Cmd
{
    /// <summary>
    /// 设置中心号[直连]
    /// </summary>
    internal class CENTER : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> Data = new List<byte>();
            // With Macid 123 and Param.Data 456 the text is $$|G5|123|0079|1|0,456,0|; a null
            // Param throws.
            Data.AddRange(System.Text.Encoding.ASCII.GetBytes(string.Format("$$|G5|{0}|0079|1|0,{1},0|", parameters.Macid, parameters.Param.Data)));
            Data.Add((byte)0X0D);
            Data.Add((byte)0X0A);

            CmdResultData r = new CmdResultData();
            r.Data = Data.ToArray();
            r.RespondCode = new byte[] { 0XA9 };
            return r;
        }
    }
}
