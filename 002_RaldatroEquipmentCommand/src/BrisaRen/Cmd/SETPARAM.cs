/*
 * Writes the frame by hand instead of through Assemble: "(", device id, "AQZ0", one length byte,
 * the ASCII payload, then ")".
 */
using System.Collections.Generic;
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    class SETPARAM : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters) {
            var data = Encoding.ASCII.GetBytes(parameters.Param.Data);
            List<byte> bytes = new List<byte>();
            // For example, device id "123" and payload "AB" give "(123AQZ0", byte 2, "AB)".
            bytes.AddRange(Encoding.ASCII.GetBytes(string.Format("({0}AQZ0",parameters.Macid)));
            bytes.Add((byte)data.Length);
            bytes.AddRange(data);
            bytes.Add((byte)')');
            return new CmdResultData() {
                Data = bytes.ToArray()
            };
        }
    }
}
