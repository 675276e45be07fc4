using System.Collections.Generic;
using System.Linq;

namespace Raldatro.EquipmentCommand.JT808
{
    /// <summary>
    /// JT/T 808 下行消息组包：
    /// 0x7E | 消息ID(2) | 消息体属性(2,低10位为消息体长度) | 终端手机号(BCD 6) | 流水号(2) | 消息体 | 校验码 | 0x7E。
    /// 校验码为消息头到消息体逐字节异或；标识位之间 0x7E 转义为 0x7D 0x02，0x7D 转义为 0x7D 0x01。
    /// </summary>
    internal static class Assembles
    {
        /// <summary>
        /// 消息流水号
        /// </summary>
        private static readonly IdGenerator _IdGenerator = new IdGenerator();

        public static byte[] Assemble(string macid, byte[] cmd)
        {
            return Assemble(macid, cmd, new byte[0]);
        }

        public static byte[] Assemble(string macid, byte[] cmd, IEnumerable<byte> content)
        {
            byte[] body = content.ToArray();
            long serial = _IdGenerator.NextTwoBt();
            List<byte> frame = new List<byte>();
            frame.AddRange(cmd);
            frame.Add((byte)((body.Length >> 8) & 0x03));
            frame.Add((byte)(body.Length & 0xFF));
            frame.AddRange(PhoneToBCD(macid));
            frame.Add((byte)(serial >> 8));
            frame.Add((byte)serial);
            frame.AddRange(body);
            byte ck = 0;
            foreach (byte b in frame)
                ck ^= b;
            frame.Add(ck);

            List<byte> result = new List<byte> { 0x7E };
            foreach (byte b in frame)
            {
                if (b == 0x7E) { result.Add(0x7D); result.Add(0x02); }
                else if (b == 0x7D) { result.Add(0x7D); result.Add(0x01); }
                else result.Add(b);
            }
            result.Add(0x7E);
            return result.ToArray();
        }

        /// <summary>
        /// 数据下行透传(0x8900)：透传消息类型 + 透传消息内容
        /// </summary>
        public static byte[] Assemble_8900(string macid, byte type, IEnumerable<byte> content)
        {
            List<byte> body = new List<byte> { type };
            body.AddRange(content);
            return Assemble(macid, new byte[] { 0x89, 0x00 }, body);
        }

        /// <summary>
        /// 终端手机号转 6 字节 BCD，不足 12 位前补 0，超出取后 12 位
        /// </summary>
        private static byte[] PhoneToBCD(string macid)
        {
            string phone = macid.Length > 12 ? macid.Substring(macid.Length - 12) : macid.PadLeft(12, '0');
            return Text.AscStr.HexToBinary(phone, false);
        }
    }
}
