/*
 * Builds packets of the form 0x24 0x24, command, two-byte length, four id bytes from
 * IpSimChange.SimToIp, content, XOR checksum, 0x0D.
 */
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.EquipmentCommand.OSN
{
    class Assembles
    {
        /// <summary>
        /// 设备指令组装
        /// <para>组装格式为：$$ + Cmd + Length(2byte) + SIM(n byte) + content + CK + 换行</para>
        /// <para>sim 需要设备SIM，该SIM需要通过 <see cref="Raldatro.EquipmentCommand.OSN.IpSimChange"/>的SimToIp方法进行转换</para>
        /// <para>content 指令内容查看 <see cref="Raldatro.EquipmentCommand.OSN.Cmd"/>命名空间下的类</para>
        /// </summary>
        public static byte[] Assemble(string macid, byte cmd) {
            return Assemble(macid, cmd, new byte[0]);
        }
        public static byte[] Assemble(string macid, byte cmd, byte[] content)
        {
            List<byte> pack = new List<byte>();
            //头
            pack.Add(0x24);
            pack.Add(0x24);
            //Cmd
            pack.Add(cmd);
            //长度
            byte[] macip = IpSimChange.SimToIp(macid);
            // SimToIp always returns four bytes, so the length is the content length plus 6. With
            // no content it is written as 00 06.
            int length = content.Length + 2 + macip.Length;
            pack.Add((byte)(length>>8));
            pack.Add((byte)(length & 0xff));
            //sim
            pack.AddRange(macip);
            //content
            if(content.Length!=0)
                pack.AddRange(content);
            //check
            pack.Add(GetCk(pack));
            //end
            pack.Add(0x0d);
            return pack.ToArray();
        }

        private static byte GetCk(List<byte> bytes)
        {
            // The XOR includes the two 0x24 header bytes. They cancel each other, so the result
            // equals the XOR from the command byte onward.
            int data = bytes[0];
            for (int i = 1; i < bytes.Count; i++)
            {
                data = bytes[i] ^ data;
            }
            return (byte)data;
        }

        public static byte[] StringToBCD(string tel)
        {
            string s = "";
            // Pads the digits to an even count that ends in at least one F, so "1234" becomes
            // "1234FF" and "123" becomes "123F".
            if (tel.Length % 2 == 0)
            {

                s += tel + "FF";
            }
            else
            {
                s += tel + "F";
            }
            return Text.AscStr.HexToBinary(s, true); 
        }

    }
}
