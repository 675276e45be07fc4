/*
 * Builds binary packets of the form FA FA, body, FB. GetData builds the body: 0x00, the command
 * type, a six-byte device id, two length bytes, the content, and an XOR checksum over all of
 * these. The id comes from IntToHexArray, which writes the number big-endian as hex text and
 * parses it back with StringToHex. The three Assemble overloads differ only in how the content is
 * supplied: as raw bytes, as ASCII text, or left empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Raldatro.EquipmentCommand.NingXia
{
    class Assembles
    {

        public static byte[] Assemble(string macid, byte cmdType, byte[] content)
        {
            List<byte> pack = new List<byte>();
            //头
            pack.Add(0xFA);
            pack.Add(0xFA);

            // The header and trailer are added outside GetData, so they are not covered by the
            // checksum.
            pack.AddRange(GetData(macid, cmdType, content));

            //尾
            pack.Add(0xFB);

            return pack.ToArray();
        }
        public static byte[] Assemble(string macid, byte cmdType, string content)
        {
            List<byte> pack = new List<byte>();
            //头
            pack.Add(0xFA);
            pack.Add(0xFA);

            pack.AddRange(GetData(macid, cmdType, content));

            //尾
            pack.Add(0xFB);

            return pack.ToArray();
        }

        public static byte[] Assemble(string macid, byte cmdType)
        {
            List<byte> pack = new List<byte>();
            //头
            pack.Add(0xFA);
            pack.Add(0xFA);

            // An empty string takes the no-content branch of GetData, which writes 0x00, 0x00 as
            // the length.
            pack.AddRange(GetData(macid, cmdType, ""));

            //尾
            pack.Add(0xFB);

            return pack.ToArray();
        }

        public static byte[] GetData(string macid, byte cmdType, string content)
        {
            var data = new List<byte>();
            data.Add(0x00);
            data.Add(cmdType);
            // macid must be a decimal number. "258" becomes 00 00 00 00 01 02.
            data.AddRange(IntToHexArray(long.Parse(macid)));
            if (content == "")
            {
                data.Add(0x00);
                data.Add(0x00);
            }
            else
            {
                var contentByte = Encoding.ASCII.GetBytes(content);
                data.Add(0x00);
                // The first length byte is fixed at 0x00 and the second is the count cast to byte,
                // so a 5-byte content gives 00 05.
                data.Add((byte)contentByte.Length);
                data.AddRange(contentByte);
            }
            // The checksum is the XOR of every body byte written so far, from the leading 0x00
            // through the content.
            data.Add(GetXORCheck(data.ToArray()));
            return data.ToArray();
        }

        public static byte[] GetData(string macid, byte cmdType, byte[] content)
        {
            var data = new List<byte>();
            data.Add(0x00);
            data.Add(cmdType);
            data.AddRange(IntToHexArray(long.Parse(macid)));
            data.Add(0x00);
            data.Add((byte)content.Length);
            data.AddRange(content);
            data.Add(GetXORCheck(data.ToArray()));
            return data.ToArray();
        }

        public static byte GetXORCheck(byte[] data, int idxBegin = 0, int idxEnd = -1)
        {
            // -1 means "up to the last byte". The range from idxBegin to idxEnd is inclusive at
            // both ends.
            if (idxEnd == -1)
                idxEnd = data.Length - 1;

            byte checkdata = data[idxBegin];
            for (int i = idxBegin + 1; i <= idxEnd; i++)
            {
                checkdata ^= data[i];
            }
            return checkdata;
        }

        public static byte[] IntToHexArray(long data)
        {
            // Reversing on little-endian machines gives big-endian order, so the hex text reads
            // most significant byte first.
            byte[] hexs = BitConverter.GetBytes(data);
            if (BitConverter.IsLittleEndian)
            {// 小字节序，低位字节优先，平常使用的PC机大多属于此类
                Array.Reverse(hexs);
            }
            // The 16 hex digits lose their first four, so only the low six bytes of the number are
            // kept.
            return StringToHex(BitConverter.ToString(hexs).Replace("-", "").Substring(4));
        }

        public static byte[] StringToHex(string shex)
        {
            List<byte> list = new List<byte>();
            //删除字符串中的空格
            string tmp = Regex.Replace(shex, @"\s", "");
            StringBuilder sb = new StringBuilder();
            // Whitespace is removed and the text is cut into two-digit pairs. An odd trailing
            // digit is dropped, so "0A1B2" gives 0x0A, 0x1B.
            int a = tmp.Length / 2;
            for (int i = 0; i < a; i++)
            {
                sb.Append(tmp.Substring(2 * i, 2) + " ");
            }
            tmp = sb.ToString().Trim();

            //按照空格拆分hex码 
            string[] subStr = tmp.Split(' ');

            foreach (string str in subStr)
            {
                //将hex字符串转换为byte并保存在byteArray里 
                list.Add(System.Convert.ToByte(str, 16));
            };
            return list.ToArray();
        }
    }
}
