/*
 * Builds command frames as a byte list in this order: two 0x29 start bytes, the command byte, a
 * big-endian two-byte length, the 4-byte address, optional content, a checksum over the bytes
 * gathered so far, then 0x0D. The two Assemble overloads differ only in whether content is added.
 * MacToIp packs the last eight digits of the device identifier into the address, and StringToBCD
 * pads a phone number to even length.
 */
using System.Linq;
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using Raldatro.EquipmentCommand.Text;

namespace Raldatro.EquipmentCommand.GalteTix
{
    /// <summary>
    /// Frame builder for the GalteTix devices. It has the same layout as the BSJ frame, but the
    /// address comes from MacToIp and the checksum from XORCheck.
    /// </summary>
    class Assembles
    {
        public static byte[] Assemble(string macid, byte cmd, byte[] content)
        {
            //MAC HEX MAC地址=4字节 10100000 10101010 00000001 00000001
            //IP  10  170 1  1
            List<byte> param = new List<byte>();
            param.Add(0x29);
            param.Add(0x29);
            param.Add(cmd);
            //MAC地址  
            byte[] ips = MacToIp(macid);//bcd
            // The length counts the address, the content and 2 more bytes, but not the header, so
            // 3 content bytes give 4+3+2=9, written as 0x00 0x09.
            short j = (short)(ips.Length + content.Length + 2);
            param.Add((byte)((j >> 8) & 0xFF));
            param.Add((byte)(j & 0xFF));
            param.AddRange(ips);
            param.AddRange(content);
            // The checksum is taken before 0x0D is added, so the end byte lies outside it.
            param.Add(XORCheck.GetXORCheck(param.ToArray(), 2));
            param.Add(0x0D);
            return param.ToArray();
        }


        public static byte[] Assemble(string macid, byte cmd)
        {
            //MAC HEX MAC地址=4字节 10100000 10101010 00000001 00000001
            //IP  10  170 1  1
            List<byte> param = new List<byte>();
            param.Add(0x29);
            param.Add(0x29);
            param.Add(cmd);
            //MAC地址  
            byte[] ips = MacToIp(macid);//bcd
            short j = (short)(ips.Length + 2);
            param.Add((byte)((j >> 8) & 0xFF));
            param.Add((byte)(j & 0xFF));
            param.AddRange(ips);
            param.Add(XORCheck.GetXORCheck(param.ToArray(), 2));
            param.Add(0x0D);
            return param.ToArray();
        }


        /// <summary>
        /// 车载机MAC地址是12位的  但是协议中却是4字节的  不清楚办妖。。。
        /// "0010101010100000000000010100000000"
        /// (byte)00000001 00101010 10100000 00000001
        /// (byte)00000000 00000001 00000000 00100101 
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public static byte[] MacToIp(string macid)
        {
            byte[] value = new byte[4];
            int k = 0;
            //仅使用了后8位
            if (macid.Length > 8)
                macid = macid.Substring(macid.Length - 8);
            // Pairs at offsets 0, 2, 4 and 6 are parsed as decimal, and the pairs at 2 and 4 get
            // 0x80 added, so "01234567" becomes 1, 151, 173, 67. A shorter even-length string
            // leaves the trailing bytes zero.
            for (int i = 0; i < macid.Length; i = i + 2)
            {
                if (i != 2 && i != 4)
                {
                    value[k++] = byte.Parse(string.Concat(macid[i], macid[i + 1]));

                }
                else
                {
                    value[k++] = (byte)(byte.Parse(string.Concat(macid[i], macid[i + 1])) + 0x80);
                }

            }
            return value;
        }

        /// <summary>
        /// 根据协议手机号处理成BCD码
        /// </summary>
        /// <param name="tel"></param>
        /// <returns></returns>
        public static string StringToBCD(string tel)
        {
            string result = "";
            // The result always has even length: an 11-digit number becomes "13912345678F", and a
            // 10-digit one gets "FF".
            if (tel.Length % 2 == 0)
            {
                result += tel + "FF";
            }
            else
            {
                result += tel + "F";
            }
            return result;
        }

    }
}
