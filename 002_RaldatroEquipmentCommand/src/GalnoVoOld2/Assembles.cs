/*
 * Makes GalnoVoOld2 frames that all begin with 0x67 0x67. Assemble wraps ASCII text behind a fixed
 * header with a big-endian length. Both Assemble0A overloads build short frames that take a serial
 * number from the shared static _IdGenerator, and the string overload also appends a two-byte
 * value parsed from text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.GalnoVoOld2
{
    public static class Assembles
    {
        #region 固化成功通用

        public static byte[] Assemble(string content)
        {
            byte[] msg = Encoding.ASCII.GetBytes(content);
            // For "RELAY,1#", which is 8 bytes, len is 15, so the two length bytes are 0x00 0x0F.
            int len = msg.Length + 2 + 1 + 4;//2starter+1type+4serialnumber

            List<byte> param = new List<byte>();
            param.Add(0x67);
            param.Add(0x67);

            param.Add(0x80);
            param.Add((byte)(len >> 8));
            param.Add((byte)(len & 0xff));

            param.Add(0xff);
            param.Add(0xff);

            param.Add(0x01);
            param.Add(0x12);
            param.Add(0x34);
            param.Add(0x56);
            param.Add(0x78);
            param.AddRange(msg);

            return param.ToArray();
        }

        #endregion

        #region 固化成功定制MacType(0x0A),添加序号
        /// <summary>
        /// 固化成功定制MacType(0x0A),添加序号 (自定义协议0X0A终传消息)
        /// </summary>
        /// <param name="content">定制内容</param>
        /// <returns></returns>
        public static byte[] Assemble0A(byte content)
        {
            // The generated value is cast to short, so only its low 16 bits go out, written high
            // byte first.
            short id = (short)_IdGenerator.Next();

            List<byte> param = new List<byte>();
            param.Add(0x67);
            param.Add(0x67);

            param.Add(content);
            param.Add(0x00); //长度
            param.Add(0x02);

            param.Add((byte)(id >> 8));
            param.Add((byte)id);

            return param.ToArray();
        }

        /// <summary>
        ///  固化成功定制MacType(0x0A),添加序号 (自定义协议0X0A传输电池信息)
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static byte[] Assemble0A(string content)
        {
            short id = (short)_IdGenerator.Next();

            List<byte> param = new List<byte>();

            param.Add(0x67);
            param.Add(0x67);
            param.Add(0x0A);
            param.Add(0x00);
            param.Add(0x04);

            param.Add((byte)(id >> 8));
            param.Add((byte)id);

            param.AddRange(BetteryToBytes4(content));

            return param.ToArray();
        }

        private static byte[] BetteryToBytes4(string val)
        {
            byte[] dbyte = new byte[2];
            // Parsing goes through double and is then cut to short, so "12.7" becomes 12 and is
            // sent as 0x00 0x0C. Double.Parse follows the current culture, and text it cannot read
            // throws FormatException.
            short dint = (short)Double.Parse(val);
            dbyte[0] = (byte)(dint >> 8);
            dbyte[1] = (byte)(dint & 0xFF);
            return dbyte;
        }
        #endregion

        /// <summary>
        /// Every Assemble0A call from any caller draws from this one generator.
        /// </summary>
        static public IdGenerator _IdGenerator = new IdGenerator();
    }
}
