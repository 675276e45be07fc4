/*
 * Builds GUMIGT02 binary frames in this order: two 0x78 bytes, a size byte, a type byte, a length
 * byte, a fixed block, the content, trailing fixed bytes, a CRC-ITU checksum, and CR LF. Assemble
 * puts the eight ASCII bytes "RALDATRO" in the fixed block and ends with 00 02 00 00. AssembleSim
 * puts 00 00 00 01 there and ends with 00 01. The string and type-less overloads convert text to
 * ASCII and default the type to 0x80 before reaching the byte version.
 */
using Raldatro.EquipmentCommand.Text;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.GUMIGT02
{
    class Assembles
    {
        public static byte[] Assemble(string content)
        {
            var data = Encoding.ASCII.GetBytes(content);
            return Assemble(0x80, data);
        }

        public static byte[] Assemble(byte cmdType, string content)
        {
            var data = Encoding.ASCII.GetBytes(content);
            return Assemble(cmdType, data);
        }

        public static byte[] Assemble(byte cmdType, IEnumerable<byte> content)
        {
            string sz = "";

            var arrList = new List<byte>();

            arrList.Add(0x78); // XX
            arrList.Add(0x78);

            // For 2 content bytes, the size byte is 14 and the length byte is 6. Both casts keep
            // only the low byte, so very large contents wrap.
            arrList.Add((byte)(content.Count() + 12)); // SIZE

            arrList.Add(cmdType); // TYPE
            arrList.Add((byte)(content.Count() + 4)); // LENGHT

            arrList.AddRange(Encoding.ASCII.GetBytes("RALDATRO"));

            arrList.AddRange(content);

            arrList.Add(0x00); // BLANK
            arrList.Add(0x02); // REV
            arrList.Add(0x00); // BLANK
            arrList.Add(0x00); // BLANK

            // The checksum covers every byte after the two leading 0x78 bytes. It is computed
            // before the checksum and CR LF are appended.
            var crcData = arrList.Skip(2).ToArray();

            var crc = CRCITU.GetCrcITU_T(crcData, crcData.Length, out sz);

            // The checksum is written high byte first.
            arrList.Add((byte)(crc >> 8));
            arrList.Add((byte)(crc & 0xFF));

            arrList.Add(0x0D);
            arrList.Add(0x0A);

            return arrList.ToArray();
        }
        /// <summary>
        /// Uses the same layout with a smaller size offset, the four fixed bytes in place of the
        /// text block, and only two trailing bytes before the checksum.
        /// </summary>
        public static byte[] AssembleSim(byte cmdType, IEnumerable<byte> content)
        {
            string sz = "";

            var arrList = new List<byte>();

            arrList.Add(0x78); // XX
            arrList.Add(0x78);

            arrList.Add((byte)(content.Count() + 10)); // SIZE

            arrList.Add(cmdType); // TYPE
            arrList.Add((byte)(content.Count() + 4)); // LENGHT

            arrList.Add(0x00); // GALNOVO
            arrList.Add(0x00);
            arrList.Add(0x00);
            arrList.Add(0x01);

            arrList.AddRange(content);

            arrList.Add(0x00); // BLANK
            arrList.Add(0x01); // REV
         
            var crcData = arrList.Skip(2).ToArray();

            var crc = CRCITU.GetCrcITU_T(crcData, crcData.Length, out sz);

            arrList.Add((byte)(crc >> 8));
            arrList.Add((byte)(crc & 0xFF));

            arrList.Add(0x0D);
            arrList.Add(0x0A);

            return arrList.ToArray();
        }

        public static byte[] Assemble(IEnumerable<byte> content)
        {
            return Assemble(0x80, content);
        }       
    }
}
