/*
 * Uses the same layout as SETWIFINAME but with second byte 0x11 instead of 0x10: a length byte
 * followed by the ASCII text, in a 0x86 frame.
 */
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.RXT.Cmd
{
    /// <summary>
    /// WIFI密码修改
    /// </summary>
    internal class SETWIFIPASSWORD : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var param = parameters.Param.Data;

            List<byte> list = new List<byte>();

            // An 8-character password gives the prefix 0x01 0x11 0x08, and a null parameter throws
            // on Length.
            list.AddRange(new byte[] { 0x01, 0x11, (byte)param.Length });
            list.AddRange(Encoding.ASCII.GetBytes(param));
            
            return new CmdResultData() { Data = Assembles.Assemble(parameters.Macid, 0x86, list.ToArray()) };
        }
    }
}
