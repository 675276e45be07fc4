using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.EquipmentCommand.TianWei
{
    /// <summary>
    /// Shared framing and CRC for this make's binary commands.
    /// </summary>
    static class Assembles
    {
        /// <summary>
        /// 返回对象的CRC值
        /// </summary>
        /// <param name="data">数据</param>
        /// <returns></returns>
        public static byte[] GetMsgCRC(byte[] data)
        {
            // Bitwise CRC-16 that starts at 0xFFFF and takes each byte's bits high to low, using
            // 0x27A8 as the polynomial.
            ushort crcValue = 0xffff;
            for (int i = 0; i < data.Length; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    bool oldFlag = ((crcValue >> 15) & 1) == 1;
                    bool newFlag = ((data[i] >> (7 - j)) & 1) == 1;
                    crcValue = (ushort)(crcValue << 1);
                    if (oldFlag ^ newFlag)
                        crcValue ^= 0x27A8;
                }
            }
            // The result is big-endian, with the high byte first.
            return new byte[] { (byte)(crcValue >> 8), (byte)(crcValue & 0xff) };
        }

        /// <summary>
        /// 指令组合
        /// </summary>
        /// <returns></returns>
        public static byte[] Assemble(string macid, IEnumerable<byte> content)
        {
            // Fixed header fields; the terminal type and date-time are sent as zeros.
            var bl = new List<byte>();
            bl.Add(0x00);//msg flag
            bl.Add(0x18);//msg length
            bl.Add(0x80);//encryption
            bl.Add(0x01);//packet seq number hi
            bl.Add(0x00);//packet seq number lo
            bl.Add(0x00);//sim card language
            bl.AddRange(new byte[4]);//terminal type
            // Macid is converted from hex text into packed bytes.
            bl.AddRange(Text.AscStr.HexToBinary(macid, true));//IMEI
            bl.AddRange(new byte[4]);//DATE TIME

            bl.AddRange(content);
            // The CRC covers the header and content, then it is put in front of them. The order
            // matters, because the CRC must not include itself.
            var crc = GetMsgCRC(bl.ToArray());
            bl.InsertRange(0, crc);
            return bl.ToArray();
        }
    }

    class Command_095 : CommandAbstract
    {
        public override MacTypeEnum MacType { get { return MacTypeEnum.XY_095_TianWei; } }

        public Command_095()
        {
            this.Add(new Cmd.SAFEON(), CommandTypeEnum.SAFEON);
            this.Add(new Cmd.SAFEOFF(), CommandTypeEnum.SAFEOFF);
            this.Add(new Cmd.MUTE(), CommandTypeEnum.MUTE);
            this.Add(new Cmd.GPSON(), CommandTypeEnum.GPSON);
            this.Add(new Cmd.GPSOFF(), CommandTypeEnum.GPSOFF);
            this.Add(new Cmd.PARAM(), CommandTypeEnum.PARAM);
            this.Add(new Cmd.CALLCAR(), CommandTypeEnum.CALLCAR);
            this.Add(new Cmd.CHANGEIP(), CommandTypeEnum.CHANGEIP);
        }
    }
}
