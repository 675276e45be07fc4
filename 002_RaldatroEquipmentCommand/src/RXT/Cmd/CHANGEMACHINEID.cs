/*
 * Builds a 0x86 frame whose content is three fixed bytes followed by the parameter text as ASCII.
 * The text's length is not checked.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.RXT.Cmd
{
    /// <summary>
    /// 更改设备ID
    /// </summary>
    internal class CHANGEMACHINEID : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var param = parameters.Param.Data;

            var list = new List<byte>();
            // Unlike SETWIFINAME, the third byte here is fixed and does not follow the text
            // length.
            list.AddRange(new byte[] { 0x01, 0x12, 0x15 });
            list.AddRange(Encoding.ASCII.GetBytes(param));

            return new CmdResultData() { Data = Assembles.Assemble(parameters.Macid, 0x86, list.ToArray()) };

        }
    }
}
