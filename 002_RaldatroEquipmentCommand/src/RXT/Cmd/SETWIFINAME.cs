/*
 * Sends the parameter as ASCII after 0x01 0x10 and a length byte, in a 0x86 frame.
 */
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.RXT.Cmd
{
    /// <summary>
    /// WIFI名称设置
    /// </summary>
    internal class SETWIFINAME : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {

            var param = parameters.Param.Data;

            List<byte> list = new List<byte>();
            // The length byte is the string's character count cast to a byte. A 20-character name
            // gives 0x14, and lengths above 255 wrap around.
            list.AddRange(new byte[] { 0x01, 0x10, (byte)param.Length });
            list.AddRange(Encoding.ASCII.GetBytes(param));
            return new CmdResultData() { Data = Assembles.Assemble(parameters.Macid, 0x86, list.ToArray()) };
        }
    }
}
