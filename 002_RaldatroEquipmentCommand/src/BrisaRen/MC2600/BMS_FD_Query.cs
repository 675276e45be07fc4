/*
 * Wraps a BMS register query in an AE00 frame. The parameter holds a controller code, a data
 * string and a decimal register id. The id gets a check nibble, and the ASCII message gets a
 * 16-bit checksum and the 0x7E and 0x0D delimiters. The message is then hex-encoded into the outer
 * frame.
 */
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.BrisaRen.MC2600
{
    class BMS_FD_Query : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            //1F(安防)2001DEVICEID2880(寄存器ID)49BF

            string[] temp = parameters.Param.Data.Split(',');

            string controller = temp[0];
            string data = temp[1];
            int regid = Convert.ToInt32(temp[2]);
            int s1 = 16 - ((regid & 0xf) + (regid >> 4 & 0xf) + (regid >> 8 & 0xf)) << 12;
            regid = (regid | s1) & 0xffff;

            List<byte> _msgCCAA = new List<byte>();
            // The hex string is padded on the left, so a short value gains leading zeros.
            _msgCCAA.AddRange(Encoding.ASCII.GetBytes(string.Format("2001{0}{1}", controller, Convert.ToString(regid, 16).PadLeft(4, '0').ToUpper())));
            // An id of 0 stays 0, because 16 << 12 is masked off, so no data is appended.
            if (regid != 0)
            {
                _msgCCAA.AddRange(Encoding.ASCII.GetBytes(data));
            }

            int the_sum6 = 0;
            foreach (byte by in _msgCCAA)
                the_sum6 = the_sum6 + by;
            // For example, a byte sum of 0x0350 gives 0xFCB0, written as "FCB0".
            the_sum6 = 0x10000 - the_sum6;

            _msgCCAA.AddRange(Encoding.ASCII.GetBytes(Convert.ToString(the_sum6, 16).PadRight(4, '0').ToUpper()));

            _msgCCAA.Insert(0, (byte)0x7E);
            _msgCCAA.Add((byte)0x0D);

            string msg16 = AscStr.BinaryToHex(_msgCCAA.ToArray());

            // The count is the inner byte length in hex padded to four digits; for example, 14
            // becomes "000E".
            var cmd = Assembles.Assemble(parameters.Macid, "AE00"+_msgCCAA.Count.ToString("X2").PadLeft(4, '0'),msg16);

            var res = new Dictionary<string, string>();
            res.Add("IsRepeat", "123");
            res.Add("Cache", "10");

            return new CmdResultData()
            {
                ExtData = res,
                Data = cmd,
                RespondCode = AscStr.HexToBinary(controller, true),
                CanReply = ReplyEnum.YES,

            };

        }
    }
}
