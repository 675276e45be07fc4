/*
 * Parses the parameter text as a decimal integer and sends its low two bytes, high byte first, as
 * the payload of command byte 0x70.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Raldatro.EquipmentCommand.GalteTix.Cmd
{
    /// <summary>
    /// GPS上报间隔命令
    /// </summary>
    class GPSINTERVAL : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {

            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, 0x70, IntToHexArray(int.Parse(parameters.Param.Data)))
            };
        }
        /// <summary>
        /// int转2位byte数组
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] IntToHexArray(int data)
        {
            // GetBytes yields four bytes in machine order; reversing them on little-endian
            // machines puts the most significant byte first.
            byte[] tmp = BitConverter.GetBytes(data);//转4位byte数组
            if (BitConverter.IsLittleEndian)
                Array.Reverse(tmp);//反转byte位置
            // Hex text of the four bytes has eight characters, and dropping the first four keeps
            // the low 16 bits: 60 becomes "0000003C", then "003C", then bytes 0x00 0x3C; values
            // above 65535 lose their high bytes.
            return StringToHex(BitConverter.ToString(tmp).Replace("-", "").Substring(4));
        }
        /// <summary>
        /// Reads the text as hex digit pairs after stripping whitespace; an odd last digit is
        /// dropped, and Convert.ToByte throws on non-hex characters.
        /// </summary>
        public static byte[] StringToHex(string shex)
        {
            List<byte> lb = new List<byte>();
            shex = Regex.Replace(shex, @"\s", "");
            StringBuilder shex1 = new StringBuilder();
            int num = shex.Length / 2;
            for (int i = 0; i < num; i++)
            {
                shex1.Append(shex.Substring(2 * i, 2) + " ");
            }
            shex = shex1.ToString().Trim();
            string[] values = shex.Split(' ');
            foreach (string str in values)
            {
                lb.Add(Convert.ToByte(str, 16));
            }
            return lb.ToArray();
        }
    }
}
