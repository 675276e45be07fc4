/*
 * Frames GT350 commands as bytes: two 0x78 start bytes, a length byte, the command type, an inner
 * length, four fixed bytes, the content, two fixed bytes, a CRC-ITU checksum with its high byte
 * first, then CR LF. The string overload encodes its text as ASCII and sends it as type 0x80.
 */
using Raldatro.EquipmentCommand.Text;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.GUMIGT350
{
    class Assembles
    {
        public static byte[] Assemble(byte cmdType, IEnumerable<byte> content)
        {
            string Res = string.Empty;
            List<byte> result = new List<byte>();
            result.Add(0x78);
            result.Add(0x78);
            // For 6 content bytes this byte is 16, and the next length byte is 10.
            result.Add((byte)(content.Count() + 10));
            result.Add(cmdType);
            result.Add((byte)(content.Count() + 4));
            result.Add(0x00);
            result.Add(0x00);
            result.Add(0x00);
            result.Add(0x01);
            result.AddRange(content);
            result.Add(0x00);
            result.Add(0x01);
            // The checksum covers every byte after the two 0x78 start bytes.
            byte[] bb = result.Skip(2).ToArray();
            ushort c = CRCITU.GetCrcITU_T(bb, bb.Length, out Res);
            result.Add((byte)(c >> 8));
            result.Add((byte)(c & 0xFF));
            result.Add(0x0D);
            result.Add(0x0A);
            return result.ToArray();
        }

        public static byte[] Assemble(string content)
        {
            byte[] b = Encoding.ASCII.GetBytes(content);
            return Assemble(0x80, b);
        }
    }
}
