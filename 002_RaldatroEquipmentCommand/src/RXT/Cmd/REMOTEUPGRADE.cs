/*
 * Sends the parameter text as ASCII after a single 0x01 byte in an id 135 frame. No length byte
 * comes before the text, so its size is carried only by the frame's length field.
 */
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.RXT.Cmd
{
    /// <summary>
    /// 远程升级
    /// </summary>
    internal class REMOTEUPGRADE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {

            List<byte> list = new List<byte>();
            list.AddRange(new byte[] { 0x01 });
            list.AddRange(Encoding.ASCII.GetBytes(parameters.Param.Data));

            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, 135, list.ToArray())
            };
        }
    }
}
