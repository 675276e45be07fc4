/*
 * Packs a phone number from the parameter text two digits per byte, padding with F nibbles, and
 * sends it as the payload of command byte 0x3E.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Raldatro.EquipmentCommand.GalteTix.Cmd
{
    /// <summary>
    /// 设置电话号
    /// </summary>
    class PHONETAP : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, 0x3E, GetSim(parameters.Param.Data))
            };
        }
        /// <summary>
        /// 获得完整的SIM卡
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public byte[] GetSim(string param)
        {
            // Anything longer than 11 characters throws before any bytes are built.
            if (param.Length > 11)
                throw new FormatException("The format is error！");
            // An 11-digit number gets one F so the digit count is even: "13800138000" becomes
            // "13800138000F", giving six bytes 0x13 0x80 0x01 0x38 0x00 0x0F.
            if (param.Length == 11)
            {
                param = param + "F";
                return StringToHex(param);
            }
            else
            {
                // Shorter input gets two Fs; with an odd length the final F is dropped by the
                // pairing, and empty input yields the single byte 0xFF.
                param = param + "FF";
                return StringToHex(param);
            }
        }
        /// <summary>
        /// 字符串转换byte[]
        /// </summary>
        /// <param name="shex"></param>
        /// <returns></returns>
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
