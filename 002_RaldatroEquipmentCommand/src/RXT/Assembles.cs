/*
 * Builds RXT frames. Assemble puts a command id and content bytes between fixed start and end
 * markers, adds a two-byte length and the device id converted from hex, and ends with a one-byte
 * check that CRC computes over everything before it.
 */
using Raldatro.EquipmentCommand.Text;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.EquipmentCommand.RXT
{
    public class Assembles
    {
        /// <summary>
        /// 命令组装
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="id"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public static byte[] Assemble(string macid, byte id, byte[] content)
        {
            // 18 covers the fixed bytes around the content when the device id converts to 8 bytes:
            // 2 start, 2 length, 8 id, 2 zero, 1 command id, 1 check and 2 end.
            int len = 18 + content.Length;
            List<byte> list = new List<byte>();
            list.AddRange(new byte[] { 0x2a, 0x23 });//2a23
            // The length is written high byte first, so 5 content bytes give 23, sent as 0x00
            // 0x17.
            list.AddRange(new byte[] { (byte)(len >> 8), (byte)(len) });
            list.AddRange(AscStr.HexToBinary("0" + macid, true));
            list.AddRange(new byte[] { 0, 0 });//0000
            list.Add(id);
            list.AddRange(content);

            // The check is computed before the end marker is appended, so it covers the start
            // marker through the content only.
            byte crc = CRC(list);
            list.Add(crc);
            list.AddRange(new byte[] { 0x23, 0x2a });//232a

            return list.ToArray();
        }

        /// <summary>
        /// CRC校验
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static byte CRC(List<byte> list)
        {
            // Adds every byte and keeps only the low 8 bits, so a sum of 0x1F3 gives 0xF3.
            int crcv = 0x00;
            foreach (var b in list)
            {
                crcv += b;
            }
            return (byte)crcv;
        }
    }
}
