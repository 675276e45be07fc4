using System.Text;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.GALNOVO2012
{
    class Assembles
    {
        /// <summary>
        /// Frames GALNOVO2012 text commands as "gg", 0x80, a two-byte length, fixed header bytes, then
        /// the UTF-8 text.
        /// </summary>
        public static byte[] Assemble(string content)
        {
            var data = Encoding.GetEncoding("UTF-8").GetBytes(content);

            var arrList = new List<byte>();

            arrList.Add(0x67); // g
            arrList.Add(0x67); // g

            arrList.Add(0x80);

            arrList.Add(0x00);
            // Length counts the text plus the seven bytes that follow it; only the low byte is
            // filled, so text past 248 bytes wraps it.
            arrList.Add((byte)(data.Length+7)); // length

            arrList.Add(0x00);
            arrList.Add(0x01);
            arrList.Add(0x01);

            arrList.Add(0x00);
            arrList.Add(0x00);
            arrList.Add(0x00);
            arrList.Add(0x01);

            arrList.AddRange(data);

            return arrList.ToArray();
        }
    }
}
