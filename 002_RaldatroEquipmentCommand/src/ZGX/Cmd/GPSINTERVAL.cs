/*
 * Builds the ZGX frame for the report interval: $$|G5|Macid|0084|data| plus CR LF, expecting reply
 * code 0xA1.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.ZGX.Cmd
{
    /// <summary>
    /// 设置定位上报时间间隔[直连]
    /// </summary>
    internal class GPSINTERVAL : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> Data = new List<byte>();
            // This differs from EXERCISEINTERVAL only in code 0084 versus 0085 and reply code 0xA1
            // versus 0xA2.
            Data.AddRange(System.Text.Encoding.ASCII.GetBytes(string.Format("$$|G5|{0}|0084|{1}|", parameters.Macid, parameters.Param.Data)));
            Data.Add((byte)0X0D);
            Data.Add((byte)0X0A);

            CmdResultData r = new CmdResultData();
            r.Data = Data.ToArray();
            r.RespondCode = new byte[] { 0XA1 };
            return r;
        }
    }
}
