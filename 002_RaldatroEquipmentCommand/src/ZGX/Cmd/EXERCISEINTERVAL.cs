/*
 * Builds the ZGX frame for the report interval while moving: $$|G5|Macid|0085|data| plus CR LF,
 * expecting reply code 0xA2.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.ZGX.Cmd
{
    /// <summary>
    /// 设置运动时定位上报时间间隔[直连]
    /// </summary>
    internal class EXERCISEINTERVAL : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> Data = new List<byte>();
            // Param.Data goes in as text unchanged; for example, 30 yields $$|G5|Macid|0085|30|,
            // and its limits are not checked here.
            Data.AddRange(System.Text.Encoding.ASCII.GetBytes(string.Format("$$|G5|{0}|0085|{1}|", parameters.Macid, parameters.Param.Data)));
            Data.Add((byte)0X0D);
            Data.Add((byte)0X0A);

            CmdResultData r = new CmdResultData();
            r.Data = Data.ToArray();
            r.RespondCode = new byte[] { 0XA2 };
            return r;
        }
    }
}
