using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    /// <summary>
    ///<para> BMS密码验证指令</para>
    ///<para> 验证密码（密码组成指令发送给主机）</para>
    /// </summary>
    class BMS_VERIFICATION_PASSWORD : CreateCommandAbstract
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
            // reads the first len bytes of ptr, so ptr must hold at least len bytes.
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
        /// Same layout as the set-password packet, with a different 10-byte prefix: the prefix, one
        /// byte per digit, then the CRC low byte and high byte, all sent as hex after "AE000012".
        /// </summary>
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> bytes = new List<byte>();
            //密码验证信息
            bytes.AddRange(new byte[] { 0xC3, 0xDC, 0xC2, 0xEB, 0xD1, 0xE9, 0xD6, 0xA4, 0xA3, 0xBA });

            //密码信息
            foreach (char item in parameters.Param.Data)
            {
                // Each character must be a decimal digit, or byte.Parse throws. The digit's value
                // is stored, not its ASCII code.
                bytes.Add(byte.Parse(item.ToString()));
            }
            // The CRC spans 10 prefix bytes plus 6 digits. A shorter password throws, and digits
            // after the sixth are sent but left out of the CRC.
            ushort crcArr = CRC16(bytes.ToArray(), 16);
            bytes.Add((byte)(crcArr & 0xff));
            bytes.Add((byte)(crcArr >> 8));

            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(parameters.Macid, String.Format("AE000012{0}", AscStr.BinaryToHex(bytes.ToArray())));

            return result;
        }
    }
}
