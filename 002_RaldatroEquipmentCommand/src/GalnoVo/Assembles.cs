using Raldatro.EquipmentCommand.Text;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.GalnoVo
{
    /// <summary>
    /// 在线指令组包(0x78 0x78)：包长度 | 协议号 | 指令长度 | 服务器标志位(4) | 指令内容 | 序列号(2) | CRC-ITU(2) | 0x0D 0x0A。
    /// 包长度为协议号到序列号的字节数；CRC 覆盖包长度到序列号，高位在前。
    /// </summary>
    internal static class Assembles
    {
        /// <summary>
        /// 序列号
        /// </summary>
        public static IdGenerator _IdGenerator = new IdGenerator();

        public static byte[] Assemble(string content)
        {
            return Assemble(0x80, content);
        }

        public static byte[] Assemble(byte cmdType, string content)
        {
            return Assemble(cmdType, Encoding.ASCII.GetBytes(content), 0x01);
        }

        public static byte[] Assemble(byte cmdType, IEnumerable<byte> data, short serial)
        {
            byte[] content = data.ToArray();
            List<byte> result = new List<byte> { 0x78, 0x78 };
            result.Add((byte)(content.Length + 10));
            result.Add(cmdType);
            result.Add((byte)(content.Length + 4));
            result.AddRange(new byte[] { 0x00, 0x00, 0x00, 0x01 });
            result.AddRange(content);
            result.Add((byte)(serial >> 8));
            result.Add((byte)serial);
            byte[] crcData = result.GetRange(2, result.Count - 2).ToArray();
            string crcHex;
            ushort crc = CRCITU.GetCrcITU_T(crcData, crcData.Length, out crcHex);
            result.Add((byte)(crc >> 8));
            result.Add((byte)(crc & 0xFF));
            result.Add(0x0D);
            result.Add(0x0A);
            return result.ToArray();
        }
    }
}
