using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    ///<summary>
    /// 设置电池管理系统密码
    ///</summary>
    class BMS_SET_PASSWORD : CreateCommandAbstract
    {
        /// <summary>
        /// 生成crc16码
        /// </summary>
        /// <param name="ptr">输入数组byte[]</param>
        /// <param name="len">byte[]长度</param>
        /// <returns></returns>
        public static ushort CRC16(byte[] ptr, int len)
        {
            // CRC-16 with reflected polynomial 0xA001 and start value 0xFFFF (the Modbus form). It
            // covers only the first len bytes of ptr, so ptr must hold at least len bytes.
            ushort crc = 0xFFFF;

            for (int pos = 0; pos < len; pos++)
            {
                crc ^= (ushort)ptr[pos];          // XOR byte into least sig. byte of crc

                for (int i = 8; i != 0; i--)
                {    // Loop over each bit
                    if ((crc & 0x0001) != 0)
                    {      // If the LSB is set
                        crc >>= 1;                    // Shift right and XOR 0xA001
                        crc ^= 0xA001;
                    }
                    else                            // Else LSB is not set
                        crc >>= 1;                    // Just shift right
                }
            }
            return crc;
        }
        /// <summary>
        /// Packet body: a 10-byte fixed prefix, then one byte per password digit, then the CRC low
        /// byte and then the high byte. The whole body is sent as hex after "AE000012".
        /// </summary>
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> bytes = new List<byte>();
            //密码设置信息
            bytes.AddRange(new byte[] { 0xC3, 0xDC, 0xC2, 0xEB, 0xD0, 0xDE, 0xB8, 0xC4, 0xA3, 0xBA });
            foreach (char item in parameters.Param.Data)
            {
                // Each character must be a decimal digit. Any other character makes byte.Parse
                // throw. The digit value itself is stored, not its ASCII code.
                bytes.Add(byte.Parse(item.ToString()));
            }
            // The CRC covers 16 bytes: the 10 prefix bytes plus 6 digits. Fewer than 6 digits
            // leaves too few bytes and throws. Digits after the sixth are sent but not covered by
            // the CRC.
            ushort crcArr = CRC16(bytes.ToArray(), 16);
            // Low byte first. For example, CRC 0x1234 is appended as 0x34, 0x12.
            bytes.Add((byte)(crcArr & 0xff));
            bytes.Add((byte)(crcArr >> 8));

            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(parameters.Macid, String.Format("AE000012{0}", AscStr.BinaryToHex(bytes.ToArray())));

            return result;
        }
    }
}
