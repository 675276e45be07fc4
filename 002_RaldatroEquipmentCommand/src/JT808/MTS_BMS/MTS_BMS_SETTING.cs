/*
 * Forwards caller-supplied settings. The hex text in Param.Data is converted to bytes, the first
 * seven are dropped, and the rest is wrapped by Assemble_8900 with target byte 0xD2.
 */
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.EquipmentCommand.JT808.MTS_BMS
{
    class MTS_BMS_SETTING : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var bytes = AscStr.HexToBinary(parameters.Param.Data, true);
            // With 10 converted bytes this keeps the last 3. With seven or fewer the payload is
            // empty, because Skip and a zero or negative Take yield nothing.
            var hex2 = bytes.Skip(7).Take(bytes.Length - 7).ToArray();
            var rest = Assembles.Assemble_8900(parameters.Macid, 0xD2, hex2);
            Dictionary<string, string> ext = new Dictionary<string, string>();
            ext.Add("IsRepeat", "123");
            ext.Add("Cache", "180");

            return new CmdResultData
            {
                Data = rest,
                RespondCode = new byte[] { 0x09, 0x00, 0x02 },
                CanReply = ReplyEnum.YES,
                ExtData = ext,
            };
        }
    }
}
