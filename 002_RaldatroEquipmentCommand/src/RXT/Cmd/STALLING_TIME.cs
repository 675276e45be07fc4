/*
 * Parses the parameter as a single byte and sends it after 0x01 0x0D 0x01 in an id 134 frame.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.EquipmentCommand.RXT.Cmd
{
    /// <summary>
    /// 延时关闭ACC
    /// </summary>
    internal class STALLING_TIME : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            //延时断电
            byte param = byte.Parse(parameters.Param.Data);
            var list = new List<byte>();
            list.AddRange(new byte[] { 0x01, 0x0d, 0x01 });
            // byte.Parse accepts only 0 to 255, so "60" becomes 0x3C and "300" throws an
            // OverflowException before any frame is built.
            list.Add(param);
            //eg:8A
            return new CmdResultData() { Data = Assembles.Assemble(parameters.Macid, 134, list.ToArray()) };
        }
    }
}
