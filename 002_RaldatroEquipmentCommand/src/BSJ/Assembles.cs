/*
 * Builds the binary frames sent to BSJ devices. Each frame holds two 0x29 bytes, a command byte, a
 * two-byte big-endian length and a 4-byte address that IpSimChange.SimToIp derives from the device
 * id. Optional content follows, then an XOR checksum of every earlier byte and a closing 0x0D. The
 * command classes call Assemble, and PHONETAP first turns a phone number into content with
 * StringToBCD.
 */
using System.Collections.Generic;
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;

namespace Raldatro.EquipmentCommand.BSJ
{
    class Assembles
    {
        public static byte[] Assemble(string macid, byte cmd)
        {
            // Passes an empty content array, so a bare command gives an 11-byte frame whose length
            // field is 6.
            return Assemble(macid, cmd, new byte[0]);

        }

        public static byte[] Assemble(string macid, byte cmd, byte[] content)
        {
            //多数命令是没有湖边4字节的 。例如：立即定位 查询 重置定位 调度消息 停止追踪..............
            List<byte> list = new List<byte>();
            list.Add(0x29);//2
            list.Add(0x29);//2
            list.Add(cmd);//1
            //海思附加的IP
            byte[] ip = IpSimChange.SimToIp(macid);//bcd
            //6=cmd+lenth+ip(4)
            int lenth = content.Length + 2 + ip.Length;
            // With the 4-byte address the length is content length plus 6; for example, 10 content
            // bytes give 16, written as 0x00 0x10.
            list.Add((byte)(lenth >> 8));
            list.Add((byte)(lenth & 0x00FF));
            list.AddRange(ip);

            //控制协议的内容
            if (content.Length != 0)
                list.AddRange(content);
            // The checksum is taken after all content is added and before 0x0D, so it covers
            // header, length, address and content but not the end byte.
            list.Add(GetCk(list));
            list.Add(0x0D);

            return list.ToArray();
        }

        /// <summary>
        /// 获取255异或
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        private static byte GetCk(List<byte> bytes)
        {
            int Xor = bytes[0];
            for (int i = 1; i < bytes.Count; i++)
            {
                Xor ^= bytes[i];
            }
            return (byte)Xor;
        }

        /// <summary>
        /// 根据协议手机号处理成BCD码
        /// </summary>
        /// <param name="tel"></param>
        /// <returns></returns>
        public static byte[] StringToBCD(string tel)
        {
            string result = "";
            // Odd-length input gets one F and even-length input gets two, so the text passed on
            // always has an even length: "13912345678" becomes "13912345678F".
            if (tel.Length % 2 == 0)
            {
                result += tel + "FF";
            }
            else
            {
                result += tel + "F";
            }
            return AscStr.HexToBinary(result, true);
        }


    }
}
