/*
 * Builds an outgoing command frame. A hex device id, the command bytes, a two-byte length, the
 * content and an XOR check byte are joined and wrapped in 0x28 and 0x29. Every byte between those
 * delimiters is then escaped, so the delimiters only appear at the ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Raldatro.EquipmentCommand.Text;

namespace Raldatro.EquipmentCommand.MKT
{
    class Assembles
    {
        public static byte[] Assemble(string macid, byte[] cmd)
        {
            // Commands without content still carry a zero length field.
            return Assemble(macid, cmd,new byte[0]);
        }
        public static byte[] Assemble(string macid, byte[] cmd, byte[] content)
        {
            byte[] imei = StringABCTobyte(macid);
            List<byte> listbyte = new List<byte>();
            listbyte.AddRange(imei);
            listbyte.AddRange(cmd);
            // The length is big-endian and keeps only its low 16 bits; 300 bytes gives 0x01 0x2C.
            listbyte.Add((byte)(content.Length>>8));
            listbyte.Add((byte)(content.Length & 0xFF));

            if (content.Length != 0)
                listbyte.AddRange(content);
            // The check byte covers the id through the content and is added before escaping, so it
            // may itself be escaped.
            var ck=Ck(listbyte.ToArray());
            listbyte.Add(ck);

            listbyte.Insert(0, 0x28);
            listbyte.Add(0x29);

            byte[] data = listbyte.ToArray();
            EncodePackage(ref data);

            return data;
        }
        /// <summary>
        /// 对编码之间的数据进行转义
        /// </summary>
        /// <param name="data">包括头尾的数据</param>
        public static void EncodePackage(ref byte[] data)
        {
            byte[] tmpdata = data.Skip(1).Take(data.Length-2).ToArray();
            EncodeBody(ref tmpdata);

            List<byte> lb = new List<byte>();
            lb.Add(0x28);
            lb.AddRange(tmpdata);
            lb.Add(0x29);

            data = lb.ToArray();
        }
        public static void EncodeBody(ref byte[] data)
        {
            // 0x3D is escaped first; if done after the others, the 0x3D bytes they insert would be
            // escaped again.
            ArrayUtils.Replace(ref data,new byte[]{0x3D},new byte[]{0x3D,0x00});
            ArrayUtils.Replace(ref data, new byte[] { 0x28 }, new byte[] { 0x3D,0x15 });
            ArrayUtils.Replace(ref data, new byte[] { 0x29 }, new byte[] { 0x3D,0x14 });
        }

        static byte Ck(byte[] tmp)
        {
            // XOR of every byte; 0x01, 0x02, 0x03 gives 0x00.
            int data = tmp[0];
            for (int i = 1; i < tmp.Length; i++)
            {
                data = tmp[i] ^ data;
            }
            return (byte)data;
        }

        public static byte[] StringABCTobyte(string hex)
        {
            #region 
            hex = hex.Replace(" ", "");
            // An odd length gets a leading zero so that every pair is a valid hex byte.
            if (hex.Length % 2 != 0)
                hex = "0" + hex;
            // "ABC" becomes "0ABC" and yields 0x0A 0xBC; a non-hex pair makes Convert.ToByte
            // throw.
            byte[] returnBytes = new byte[hex.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
                returnBytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return returnBytes.ToArray();
            #endregion
        }
        
    }
}
