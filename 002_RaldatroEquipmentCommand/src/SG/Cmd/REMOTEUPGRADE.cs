/*
 * Wraps the parameter in a text command and frames it as bytes: an opening byte, 0x10, ten fixed
 * bytes, a length byte, the ASCII text and a closing byte. No reply is expected, so no RespondCode
 * is set.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.SG.Cmd
{
    class REMOTEUPGRADE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var params2 = string.Format("(UPS,02,T,01,,,,{0})", parameters.Param.Data);

            List<byte> ls = new List<byte>();
            ls.Add(0x5b);
            ls.Add(0x10);
            ls.AddRange(new byte[] { 0x31, 0x31, 0x31, 0x31, 0x31, 0x31, 0x31, 0x31, 0x31, 0x31 });
            // The length byte is the formatted string's character count, which includes the 17
            // fixed characters, so a 10-character parameter gives 27. Counts above 255 wrap on the
            // cast.
            ls.Add((byte)params2.Length);
            ls.AddRange(Encoding.ASCII.GetBytes(params2));
            ls.Add(0x5d);
            var mac = parameters.GetExtend("MacName");
            Dictionary<string, string> extData = new Dictionary<string, string>();
            if (mac == "X9")
            {
                extData.Add("Cache", "45");
                extData.Add("IsRepeat", "123");
            }
            return new CmdResultData()
            {
                ExtData = extData,
                CanReply = ReplyEnum.NO,
                Data = ls.ToArray(),

            };

        }
    }
}
