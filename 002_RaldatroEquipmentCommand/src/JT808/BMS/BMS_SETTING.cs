/*
 * Turns a flat key:value settings string into the byte payload of a battery-management settings
 * command for several device models, and hands that payload to the packet assemblers. Create picks
 * a builder by the MacName extension. Each builder strips quotes and braces from Param.Data,
 * splits the text on commas and colons, and passes each recognised key through one of the
 * BetteryToBytes encoders or short2bytes. PelmeVo_BMS and G220_SETS_BMS fill fixed offsets in a
 * frame, while MT_Lite_BMS and MT_Dome_BMS append id/length/value records. The fixed frames end
 * with a checksum from CRC16 or Crc16Ccitt that is computed after every field is set, so a field
 * written after that point would not be covered. No state is kept between calls, because each call
 * builds its own buffers.
 */
using Raldatro.EquipmentCommand.JT808.G18_BMS01;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.JT808.BMS
{
    /// <summary>
    /// Command builder whose Create override is the entry point. The public Pelme, MT and G220
    /// methods are the per-model payload builders that Create calls, and each takes a ParamData
    /// whose Param.Data holds the settings text.
    /// </summary>
    class BMS_SETTING : CreateCommandAbstract
    {
        /// <summary>
        /// Bitwise CRC over the first len bytes of ptr, using 0xA001 (the reflected form of the
        /// polynomial noted below), a start value of 0xFFFF and no final XOR. len must not exceed
        /// ptr.Length, and a len of 0 returns 0xFFFF. The result is returned as a number, so the
        /// caller chooses the byte order on the wire; PelmeVo_BMS stores the high byte first.
        /// </summary>
        public static ushort CRC16(byte[] ptr, int len)
        {

            // target
            //   Display Name    : CRC-16/MODBUS
            //   Binary          : 0x108005
            //   Hex             : 0x8005
            //   Description     : x16+x15+x2+1
            ushort crc16 = 0xffff; //预置初始值
            int i, j;
            for (j = 0; j < len; j++)
            {
                // Each input byte is folded into the low byte of the register, because the
                // reflected algorithm shifts right and consumes bits least-significant first.
                crc16 = (ushort)(crc16 ^ (ptr[j]));
                for (i = 0; i < 8; i++)
                {
                    // When the bit about to be shifted out is 1, the shifted register is XORed
                    // with the reflected polynomial; otherwise it is only shifted. Eight rounds
                    // consume one byte.
                    if ((crc16 & 0x0001) == 1)
                    {
                        crc16 = (ushort)(crc16 >> 1);
                        crc16 = (ushort)(crc16 ^ (0xa001));
                    }
                    else
                        crc16 = (ushort)(crc16 >> 1);
                }
            }

            return crc16;
        }

        /// <summary>
        /// Table-driven, most-significant-bit-first CRC over the whole array, using the parameters
        /// listed below. The 256-entry table is rebuilt on every call, which costs a fixed 2048
        /// inner steps plus one lookup per input byte. An empty array returns 0. G220_SETS_BMS
        /// appends the result low byte first.
        /// </summary>
        public static UInt16 Crc16Ccitt(Byte[] bytes)
        {
            // name       : CRC-16/CCITT
            // poly       : 0x1021    x16+x12+x5+1
            // init       : 0x0000
            // refin      : false
            // refout     : false
            // xorout     : 0x0000
            const UInt16 poly = 0x1021;
            UInt16[] table = new UInt16[256];
            UInt16 initValue = 0;
            UInt16 temp, a;
            UInt16 crc = initValue;
            // Each table[i] is the CRC of the single byte i placed in the top half of the
            // register. a is shifted left alongside temp, and the polynomial is applied whenever
            // the top bit of temp XOR a is set.
            for (int i = 0; i < table.Length; ++i)
            {
                temp = 0;
                a = (UInt16)(i << 8);
                for (int j = 0; j < 8; ++j)
                {
                    if (((temp ^ a) & 0x8000) != 0)
                        temp = (UInt16)((temp << 1) ^ poly);
                    else
                        temp <<= 1;
                    a <<= 1;
                }
                table[i] = temp;
            }
            for (int i = 0; i < bytes.Length; ++i)
            {
                // Byte step: the top byte of crc XORed with the input byte picks a table entry,
                // and that entry is XORed with the low byte shifted up. The index is always 0..255
                // because crc >> 8 fits in a byte and the input is masked. The cast drops the bits
                // shifted past 16.
                crc = (UInt16)((crc << 8) ^ table[((crc >> 8) ^ (0xff & bytes[i]))]);
            }
            return crc;
        }
        /// <summary>
        /// Scales a decimal string by 1000 and returns it as two bytes. For example, "3.5" gives
        /// 3500 = 0x0DAC. Truncation rather than rounding drops any fraction below 0.001, and only
        /// the low 16 bits of the int survive. double.Parse uses the current culture, so the
        /// decimal separator in val must match it.
        /// </summary>
        private byte[] BetteryToBytes(string val)
        {
            byte[] bytes = new byte[2];
            //val= 0.05計算方式
            int value = (int)(double.Parse(val) * 1000);
            // Low byte first here. The other encoders in this class put the high byte first.
            bytes[0] = (byte)(value & 0xff);
            bytes[1] = (byte)(value >> 8);
            return bytes;

        }
        /// <summary>
        /// Scales by 100, truncates to a 16-bit signed value and returns it high byte first. For
        /// example, "12.5" gives 1250 = 0x04E2, so [0x04, 0xE2], and "-1" gives -100, sent in two's
        /// complement as [0xFF, 0x9C]. MT_Lite_BMS uses it for its voltage, current and capacity
        /// records.
        /// </summary>
        private static byte[] BetteryToBytes2(string val)
        {
            byte[] bytes = new byte[2];
            //val= 數值*100
            short value = (short)(double.Parse(val) * 100);
            // Shifting a short right is arithmetic, so for negative values the high byte carries
            // the sign bits.
            bytes[0] = (byte)(value >> 8);
            bytes[1] = (byte)(value & 0xff);
            return bytes;
        }
        /// <summary>
        /// Same layout as BetteryToBytes2 but with a scale of 10. "45" gives 450 = 0x01C2, so
        /// [0x01, 0xC2], and "-20" gives [0xFF, 0x38]. G220_SETS_BMS uses it for temperatures and
        /// the FCC slot, and swaps the two bytes when it stores them.
        /// </summary>
        private static byte[] BetteryToBytes3(string val)
        {
            byte[] bytes = new byte[2];
            //val= 0.1賦值方式
            short value = (short)(double.Parse(val) * 10);
            bytes[0] = (byte)(value >> 8);
            bytes[1] = (byte)(value & 0xff);
            return bytes;
        }
        /// <summary>
        /// Truncates the number to a 16-bit signed value with no scaling and returns it high byte
        /// first, so "3600" gives [0x0E, 0x10]. Fractions are dropped, so "3.9" sends 3.
        /// </summary>
        private static byte[] BetteryToBytes4(string val)
        {
            byte[] bytes = new byte[2];
            //val= 數值對應的2byte高低位
            short value = (short)(double.Parse(val));
            bytes[0] = (byte)(value >> 8);
            bytes[1] = (byte)(value & 0xff);
            return bytes;
        }
        /// <summary>
        /// Truncates to an integer and keeps only its low byte, so values outside 0..255 wrap:
        /// "300" gives 44 and "-1" gives 0xFF. Used for the one-byte slots of the G220 frame.
        /// </summary>
        private static byte BetteryToBytes5(string val)
        {
            short value = (short)(double.Parse(val));
            return (byte)(value & 0xff);
        }
        //區分正負值計算方式
        private static byte[] BetteryToBytes_BM101_2(string val)
        {
            byte[] bytes = new byte[2];
            double d_value = double.Parse(val);
            short value = (short)(Math.Abs(d_value) * 100);
            bytes[0] = (byte)(value >> 8);
            bytes[1] = (byte)(value & 0xff);
            // The test runs on the parsed double, so "-0" counts as not negative and gets no sign
            // bit.
            if (d_value < 0)
            {
                bytes[0] = (byte)(bytes[0] | 0x80);
            }
            return bytes;
        }
        /// <summary>
        /// Builds a fixed 50-byte frame: two constant header bytes, fields at fixed offsets, and a
        /// CRC16 in the last two bytes. A key absent from the input leaves its bytes at zero, a
        /// repeated key overwrites the earlier value, and unlisted keys are ignored. Offsets 28,
        /// 29, 34 and 39 to 47 are never written and stay zero.
        /// </summary>
        public byte[] PelmeVo_BMS(ParamData parameters)
        {
            byte[] bytes = new byte[50];
            bytes[0] = 0xFA;
            bytes[1] = 0x32;
            // Treats Data as a flat JSON-like object: quotes and braces are removed, the rest is
            // split on commas, and each item is split on colons. Values therefore cannot contain
            // commas or colons, and keys must match exactly with no surrounding spaces. A known
            // key without a colon throws IndexOutOfRangeException when onecmd[1] is read. An empty
            // Data yields a single empty key, which falls to default.
            string[] cmds = parameters.Param.Data.Replace("\"", "").Replace("{", "").Replace("}", "").Split(',');
            foreach (string cmd in cmds)
            {
                string[] onecmd = cmd.Split(':');
                switch (onecmd[0])
                {
                    // The seven voltage fields go through BetteryToBytes (value times 1000, low
                    // byte first), so "3.5" puts 0xAC at offset 2 and 0x0D at offset 3.
                    case "CPBV":
                        byte[] cpbv = BetteryToBytes(onecmd[1]);
                        bytes[2] = cpbv[0];
                        bytes[3] = cpbv[1];
                        break;
                    case "DPBV":
                        byte[] dpbv = BetteryToBytes(onecmd[1]);
                        bytes[4] = dpbv[0];
                        bytes[5] = dpbv[1];
                        break;
                    case "SCPV":
                        byte[] scpv = BetteryToBytes(onecmd[1]);
                        bytes[6] = scpv[0];
                        bytes[7] = scpv[1];
                        break;
                    case "SDPV":
                        byte[] sdpv = BetteryToBytes(onecmd[1]);
                        bytes[8] = sdpv[0];
                        bytes[9] = sdpv[1];
                        break;
                    case "SRBV":
                        byte[] scrv = BetteryToBytes(onecmd[1]);
                        bytes[10] = scrv[0];
                        bytes[11] = scrv[1];
                        break;
                    case "DRBV":
                        byte[] dcrv = BetteryToBytes(onecmd[1]);
                        bytes[12] = dcrv[0];
                        bytes[13] = dcrv[1];
                        break;
                    case "ESBV":
                        byte[] eqsv = BetteryToBytes(onecmd[1]);
                        bytes[14] = eqsv[0];
                        bytes[15] = eqsv[1];
                        break;
                    // Whole numbers are stored low byte first, in the same order as the voltage
                    // fields. int.Parse rejects decimals, and only the low 16 bits are kept.
                    case "DAVP":
                        byte[] davp = new byte[2];
                        int davpValue = int.Parse(onecmd[1]);
                        davp[0] = (byte)(davpValue & 0xff);
                        davp[1] = (byte)(davpValue >> 8);
                        bytes[16] = davp[0];
                        bytes[17] = davp[1];
                        break;
                    case "DHVP":
                        byte[] dhvp = new byte[2];
                        int dhvpValue = int.Parse(onecmd[1]);
                        dhvp[0] = (byte)(dhvpValue & 0xff);
                        dhvp[1] = (byte)(dhvpValue >> 8);
                        bytes[18] = dhvp[0];
                        bytes[19] = dhvp[1];
                        break;
                    // Single-byte fields. byte.Parse throws OverflowException outside 0..255 and
                    // FormatException for decimal text.
                    case "DHPS":
                        bytes[20] = byte.Parse(onecmd[1]);
                        break;
                    case "CAVP":
                        bytes[21] = byte.Parse(onecmd[1]);
                        break;
                    case "CEBB":
                        bytes[22] = byte.Parse(onecmd[1]);
                        break;
                    case "EMJD":
                        bytes[23] = byte.Parse(onecmd[1]);
                        break;
                    // Temperatures are sent with an offset of 40, except that the exact text "0"
                    // is sent as 0. So "25" gives 65, "-10" gives 30 and "00" gives 40.
                    case "MSTV":
                        bytes[24] = onecmd[1] == "0" ? (byte)0 : (byte)(int.Parse(onecmd[1]) + 40);
                        break;
                    case "EMTV":
                        bytes[25] = onecmd[1] == "0" ? (byte)0 : (byte)(int.Parse(onecmd[1]) + 40);
                        break;
                    case "BYTV":
                        bytes[26] = onecmd[1] == "0" ? (byte)0 : (byte)(int.Parse(onecmd[1]) + 40);
                        break;
                    case "BYTR":
                        bytes[27] = onecmd[1] == "0" ? (byte)0 : (byte)(int.Parse(onecmd[1]) + 40);
                        break;
                    case "BCST":
                        bytes[30] = byte.Parse(onecmd[1]);
                        break;
                    // Same low-byte-first pair as DAVP, at offsets 31 and 32.
                    case "BRST":
                        byte[] brst = new byte[2];
                        int brstValue = int.Parse(onecmd[1]);
                        brst[0] = (byte)(brstValue & 0xff);
                        brst[1] = (byte)(brstValue >> 8);
                        bytes[31] = brst[0];
                        bytes[32] = brst[1];
                        break;
                    // Switches: only the exact, case-sensitive text "Open" gives 1, and anything
                    // else, including "open", gives 0.
                    case "EMST":
                        bytes[33] = onecmd[1] == "Open" ? (byte)1 : (byte)0;
                        break;
                    // EMDV is recognised but writes nothing, so offset 34 stays zero.
                    case "EMDV":
                        break;
                    case "CHON":
                        bytes[35] = onecmd[1] == "Open" ? (byte)1 : (byte)0;
                        break;
                    case "DHON":
                        bytes[36] = onecmd[1] == "Open" ? (byte)1 : (byte)0;
                        break;
                    case "ZYON":
                        bytes[37] = onecmd[1] == "Open" ? (byte)1 : (byte)0;
                        break;
                    case "SYRV":
                        bytes[38] = byte.Parse(onecmd[1]);
                        break;
                    default:
                        break;
                }
            }
            // The checksum covers offsets 0 to 47, so it must run after every field is set. Its
            // high byte goes to offset 48 and its low byte to offset 49.
            ushort crc = CRC16(bytes, 48);
            bytes[48] = (byte)(crc >> 8);
            bytes[49] = (byte)(crc & 0xff);
            List<Byte> lstByte = new List<Byte>();
            lstByte.AddRange(bytes);
            return lstByte.ToArray();
        }
        /// <summary>
        /// Emits one record per recognised key, in input order: a zero byte, a parameter id byte, a
        /// length byte (1 or 2), then the value. Unknown keys add nothing, so input with no known
        /// keys returns an empty array, and a repeated key produces two records. Voltage, current
        /// and capacity use BetteryToBytes2 (times 100, two's complement), and temperatures use
        /// BetteryToBytes_BM101_2 (times 100, sign-magnitude).
        /// </summary>
        public byte[] MT_Lite_BMS(ParamData parameters)
        {
            List<Byte> data = new List<Byte>();
            // Same key:value parsing as PelmeVo_BMS, with the same limits on commas, colons and
            // spaces.
            string[] cmds = parameters.Param.Data.Replace("\"", "").Replace("{", "").Replace("}", "").Split(',');
            foreach (string cmd in cmds)
            {
                string[] onecmd = cmd.Split(':');
                switch (onecmd[0])
                {
                    case "BetteryType"://類型
                        data.Add(0);
                        data.Add(0xAB);
                        data.Add(1);
                        data.Add(byte.Parse(onecmd[1]));
                        break;
                    // Example: BCDL:12.5 appends 00 AC 02 04 E2.
                    case "BCDL": //充电限流
                        data.Add(0);
                        data.Add(0xAC);
                        data.Add(2);
                        data.AddRange(BetteryToBytes2(onecmd[1]));
                        break;
                    case "FCC": //设定容量
                        data.Add(0);
                        data.Add(0xAD);
                        data.Add(2);
                        data.AddRange(BetteryToBytes2(onecmd[1]));
                        break;
                    case "CPBV": //充电截止电压
                        data.Add(0);
                        data.Add(1);
                        data.Add(2);
                        data.AddRange(BetteryToBytes2(onecmd[1]));
                        break;
                    case "DPBV": //放电截止电压
                        data.Add(0);
                        data.Add(2);
                        data.Add(2);
                        data.AddRange(BetteryToBytes2(onecmd[1]));
                        break;
                    case "SRBV": //充电恢复电压
                        data.Add(0);
                        data.Add(5);
                        data.Add(2);
                        data.AddRange(BetteryToBytes2(onecmd[1]));
                        break;
                    case "DRBV": //放电恢复电压
                        data.Add(0);
                        data.Add(6);
                        data.Add(2);
                        data.AddRange(BetteryToBytes2(onecmd[1]));
                        break;
                    // A negative value gets the sign-magnitude top bit, so TMTV:-5 appends 00 0C
                    // 02 81 F4.
                    case "TMTV"://输入值转换为负数即为冬眠功能
                        data.Add(0);
                        data.Add(0x0C);
                        data.Add(2);
                        data.AddRange(BetteryToBytes_BM101_2(onecmd[1]));
                        break;
                    case "BYTV": //高温关机值
                        data.Add(0);
                        data.Add(0x0E);
                        data.Add(2);
                        data.AddRange(BetteryToBytes_BM101_2(onecmd[1]));
                        break;
                    case "BYTR": //高温恢复值        
                        data.Add(0);
                        data.Add(0x0F);
                        data.Add(2);
                        data.AddRange(BetteryToBytes_BM101_2(onecmd[1]));
                        break;
                    // Unlike the other builders, only the exact text "Close" gives 0 here. Any
                    // other text, including "Open" or "close", gives 1.
                    case "CHON": //充电低温保护
                        data.Add(0);
                        data.Add(0x11);
                        data.Add(1);
                        data.Add(onecmd[1] == "Close" ? (byte)0 : (byte)1);
                        break;
                    case "DHON": //放电低温保护
                        data.Add(0);
                        data.Add(0x12);
                        data.Add(1);
                        data.Add(onecmd[1] == "Close" ? (byte)0 : (byte)1);
                        break;
                    // One-byte values go through byte.Parse, which throws for text outside 0..255.
                    case "SYRV": //剩余额定容量
                        data.Add(0);
                        data.Add(0x16);
                        data.Add(1);
                        data.Add(byte.Parse(onecmd[1]));
                        break;
                    case "BCST":     //充电禁用状态
                        data.Add(0);
                        data.Add(0x17);
                        data.Add(1);
                        data.Add(byte.Parse(onecmd[1]));
                        break;
                    case "TMRV": //冬眠恢复保护
                        data.Add(0);
                        data.Add(0x18);
                        data.Add(2);
                        data.AddRange(BetteryToBytes_BM101_2(onecmd[1]));
                        break;
                    case "CryoprotectionProtect": //温度联动低温保护       
                        data.Add(0);
                        data.Add(0x19);
                        data.Add(2);
                        data.AddRange(BetteryToBytes_BM101_2(onecmd[1]));
                        break;
                    case "CryoprotectionRecovery": //温度联动低温保护恢复       
                        data.Add(0);
                        data.Add(0x20);
                        data.Add(2);
                        data.AddRange(BetteryToBytes_BM101_2(onecmd[1]));
                        break;


                    default:
                        break;
                }
            }

            return data.ToArray();
        }
        /// <summary>
        /// Scales val by pow, truncates, and returns the 16-bit result high byte first.
        /// BitConverter writes in host byte order, so on a little-endian host swapping the two
        /// bytes gives big-endian. signd true casts to short, so negative input comes out in two's
        /// complement: "-1.5" with pow 100 gives -150, sent as [0xFF, 0x6A]. Unsigned, "3.5" with
        /// pow 100 gives 350, sent as [0x01, 0x5E].
        /// </summary>
        private byte[] short2bytes(string val, double pow = 1, bool signd = false)
        {
            byte[] bytes = signd == false ? BitConverter.GetBytes((ushort)(double.Parse(val) * pow)) : BitConverter.GetBytes((short)(double.Parse(val) * pow));
            return new byte[] { bytes[1], bytes[0] };
        }
        /// <summary>
        /// Uses the same record layout as MT_Lite_BMS (zero byte, id, length, value), but with this
        /// model's ids and short2bytes encoding. Scalar keys are written in input order as they are
        /// met. The NCHP, NDHP and NPCM keys are only stored during the loop and become three
        /// grouped records afterwards. Those records therefore always come last, in the order 0x0E,
        /// 0x0F, 0x10, wherever the keys appear in the input.
        /// </summary>
        public byte[] MT_Dome_BMS(ParamData parameters)
        {
            List<Byte> data = new List<Byte>();
            string[] cmds = parameters.Param.Data.Replace("\"", "").Replace("{", "").Replace("}", "").Split(',');
            // Holders for the grouped parts. An empty string means the part was not supplied, and
            // a later duplicate key replaces an earlier one.
            string NCHP_1 = string.Empty, NCHP_2 = string.Empty, NCHP_3 = string.Empty;
            string NDHP_1 = string.Empty, NDHP_2 = string.Empty, NDHP_3 = string.Empty;
            string NPCM_1 = string.Empty, NPCM_2 = string.Empty, NPCM_3 = string.Empty, NPCM_4 = string.Empty, NPCM_5 = string.Empty;
            foreach (string cmd in cmds)
            {
                string[] onecmd = cmd.Split(':');
                switch (onecmd[0])
                {
                    case "BetteryType":
                        data.Add(0);
                        data.Add(0x01);
                        data.Add(1);
                        data.Add(byte.Parse(onecmd[1]));
                        break;
                    case "BCST":
                        data.Add(0);
                        data.Add(0x02);
                        data.Add(1);
                        data.Add(byte.Parse(onecmd[1]));
                        break;
                    // Unscaled, so "3650" appends 00 03 02 0E 42, and a fraction is truncated.
                    case "CPBV":
                        data.Add(0);
                        data.Add(0x03);
                        data.Add(2);
                        data.AddRange(short2bytes(onecmd[1]));
                        break;
                    case "SRBV":
                        data.Add(0);
                        data.Add(0x04);
                        data.Add(2);
                        data.AddRange(short2bytes(onecmd[1]));
                        break;
                    case "DPBV":
                        data.Add(0);
                        data.Add(0x05);
                        data.Add(2);
                        data.AddRange(short2bytes(onecmd[1]));
                        break;
                    case "DRBV":
                        data.Add(0);
                        data.Add(0x06);
                        data.Add(2);
                        data.AddRange(short2bytes(onecmd[1]));
                        break;
                    case "SSPV":
                        data.Add(0);
                        data.Add(0x07);
                        data.Add(2);
                        data.AddRange(short2bytes(onecmd[1]));
                        break;
                    // The A-prefixed keys are scaled by 100, so ACPBV:3.5 appends 00 08 02 01 5E.
                    case "ACPBV":
                        data.Add(0);
                        data.Add(0x08);
                        data.Add(2);
                        data.AddRange(short2bytes(onecmd[1], 100));
                        break;
                    case "ASRBV":
                        data.Add(0);
                        data.Add(0x09);
                        data.Add(2);
                        data.AddRange(short2bytes(onecmd[1], 100));
                        break;
                    case "ADPBV":
                        data.Add(0);
                        data.Add(0x0A);
                        data.Add(2);
                        data.AddRange(short2bytes(onecmd[1], 100));
                        break;
                    case "ADRBV":
                        data.Add(0);
                        data.Add(0x0B);
                        data.Add(2);
                        data.AddRange(short2bytes(onecmd[1], 100));
                        break;
                    case "ASCPV":
                        data.Add(0);
                        data.Add(0x0C);
                        data.Add(2);
                        data.AddRange(short2bytes(onecmd[1], 100));
                        break;
                    case "ASDPV":
                        data.Add(0);
                        data.Add(0x0D);
                        data.Add(2);
                        data.AddRange(short2bytes(onecmd[1], 100));
                        break;
                    // Only remembered here. It is encoded after the loop, once all three NCHP
                    // parts are known.
                    case "NCHP_1":
                        NCHP_1 = onecmd[1];
                        break;
                    case "NCHP_2":
                        NCHP_2 = onecmd[1];
                        break;
                    case "NCHP_3":
                        NCHP_3 = onecmd[1];
                        break;
                    case "NDHP_1":
                        NDHP_1 = onecmd[1];
                        break;
                    case "NDHP_2":
                        NDHP_2 = onecmd[1];
                        break;
                    case "NDHP_3":
                        NDHP_3 = onecmd[1];
                        break;
                    case "NPCM_1":
                        NPCM_1 = onecmd[1];
                        break;
                    case "NPCM_2":
                        NPCM_2 = onecmd[1];
                        break;
                    case "NPCM_3":
                        NPCM_3 = onecmd[1];
                        break;
                    case "NPCM_4":
                        NPCM_4 = onecmd[1];
                        break;
                    case "NPCM_5":
                        NPCM_5 = onecmd[1];
                        break;
                    // A 4-byte value. BitConverter gives host-order bytes, and Reverse makes them
                    // big-endian on a little-endian host, so 100000 = 0x000186A0 is sent as 00 01
                    // 86 A0.
                    case "BCRL":
                        data.Add(0);
                        data.Add(0x11);
                        data.Add(0x04);
                        data.AddRange(BitConverter.GetBytes(int.Parse(onecmd[1])).Reverse());
                        break;
                    case "BoardRated":
                        data.Add(0);
                        data.Add(0x12);
                        data.Add(0x02);
                        data.AddRange(short2bytes(onecmd[1]));
                        break;
                    // Here only the exact text "Open" gives 1, and anything else gives 0.
                    case "EMST":
                        data.Add(0);
                        data.Add(0x13);
                        data.Add(1);
                        data.Add(onecmd[1] == "Open" ? (byte)1 : (byte)0);
                        break;
                    case "ESBV":
                        data.Add(0);
                        data.Add(0x14);
                        data.Add(2);
                        data.AddRange(short2bytes(onecmd[1]));
                        break;
                    case "ESBA":
                        data.Add(0);
                        data.Add(0x15);
                        data.Add(2);
                        data.AddRange(short2bytes(onecmd[1]));
                        break;
                    case "CHON":
                        data.Add(0);
                        data.Add(0x16);
                        data.Add(1);
                        data.Add(onecmd[1] == "Open" ? (byte)1 : (byte)0);
                        break;
                    case "DHON":
                        data.Add(0);
                        data.Add(0x17);
                        data.Add(1);
                        data.Add(onecmd[1] == "Open" ? (byte)1 : (byte)0);
                        break;
                    case "LRLAV":
                        data.Add(0);
                        data.Add(0x18);
                        data.Add(1);
                        data.Add(byte.Parse(onecmd[1]));
                        break;
                    default:
                        break;
                }
            }

            // A group record is written only when every part is non-empty; if any part is missing,
            // the whole group is dropped without error. Each part is a pipe-separated list of
            // three unscaled numbers, so three parts times three values times two bytes fill the
            // declared length of 18. A part with fewer than three values throws
            // IndexOutOfRangeException, and values past the third are ignored.
            if (!string.IsNullOrEmpty(NCHP_1) && !string.IsNullOrEmpty(NCHP_2) && !string.IsNullOrEmpty(NCHP_3))
            {
                data.Add(0);
                data.Add(0x0E);
                data.Add(18);
                string[] onecmd1 = NCHP_1.Split('|');
                data.AddRange(short2bytes(onecmd1[0]));
                data.AddRange(short2bytes(onecmd1[1]));
                data.AddRange(short2bytes(onecmd1[2]));
                string[] onecmd2 = NCHP_2.Split('|');
                data.AddRange(short2bytes(onecmd2[0]));
                data.AddRange(short2bytes(onecmd2[1]));
                data.AddRange(short2bytes(onecmd2[2]));
                string[] onecmd3 = NCHP_3.Split('|');
                data.AddRange(short2bytes(onecmd3[0]));
                data.AddRange(short2bytes(onecmd3[1]));
                data.AddRange(short2bytes(onecmd3[2]));
            }
            // Same rule and 18-byte layout as the NCHP group, under id 0x0F.
            if (!string.IsNullOrEmpty(NDHP_1) && !string.IsNullOrEmpty(NDHP_2) && !string.IsNullOrEmpty(NDHP_3))
            {
                data.Add(0);
                data.Add(0x0F);
                data.Add(18);
                string[] onecmd1 = NDHP_1.Split('|');
                data.AddRange(short2bytes(onecmd1[0]));
                data.AddRange(short2bytes(onecmd1[1]));
                data.AddRange(short2bytes(onecmd1[2]));
                string[] onecmd2 = NDHP_2.Split('|');
                data.AddRange(short2bytes(onecmd2[0]));
                data.AddRange(short2bytes(onecmd2[1]));
                data.AddRange(short2bytes(onecmd2[2]));
                string[] onecmd3 = NDHP_3.Split('|');
                data.AddRange(short2bytes(onecmd3[0]));
                data.AddRange(short2bytes(onecmd3[1]));
                data.AddRange(short2bytes(onecmd3[2]));
            }
            // Five parts of four values each, scaled by 100 and encoded as signed, make 5 × 4 × 2
            // = 40 bytes, matching the length byte. For example, a value of -1.5 becomes FF 6A. A
            // part with fewer than four values throws.
            if (!string.IsNullOrEmpty(NPCM_1) && !string.IsNullOrEmpty(NPCM_2) && !string.IsNullOrEmpty(NPCM_3) && !string.IsNullOrEmpty(NPCM_4) && !string.IsNullOrEmpty(NPCM_5))
            {
                data.Add(0);
                data.Add(0x10);
                data.Add(40);
                string[] onecmd1 = NPCM_1.Split('|');
                data.AddRange(short2bytes(onecmd1[0], 100, true));
                data.AddRange(short2bytes(onecmd1[1], 100, true));
                data.AddRange(short2bytes(onecmd1[2], 100, true));
                data.AddRange(short2bytes(onecmd1[3], 100, true));
                string[] onecmd2 = NPCM_2.Split('|');
                data.AddRange(short2bytes(onecmd2[0], 100, true));
                data.AddRange(short2bytes(onecmd2[1], 100, true));
                data.AddRange(short2bytes(onecmd2[2], 100, true));
                data.AddRange(short2bytes(onecmd2[3], 100, true));
                string[] onecmd3 = NPCM_3.Split('|');
                data.AddRange(short2bytes(onecmd3[0], 100, true));
                data.AddRange(short2bytes(onecmd3[1], 100, true));
                data.AddRange(short2bytes(onecmd3[2], 100, true));
                data.AddRange(short2bytes(onecmd3[3], 100, true));
                string[] onecmd4 = NPCM_4.Split('|');
                data.AddRange(short2bytes(onecmd4[0], 100, true));
                data.AddRange(short2bytes(onecmd4[1], 100, true));
                data.AddRange(short2bytes(onecmd4[2], 100, true));
                data.AddRange(short2bytes(onecmd4[3], 100, true));
                string[] onecmd5 = NPCM_5.Split('|');
                data.AddRange(short2bytes(onecmd5[0], 100, true));
                data.AddRange(short2bytes(onecmd5[1], 100, true));
                data.AddRange(short2bytes(onecmd5[2], 100, true));
                data.AddRange(short2bytes(onecmd5[3], 100, true));
            }
            return data.ToArray();
        }

        /// <summary>
        /// Builds a framed settings packet in four steps: six fixed header bytes, then 75 field
        /// bytes, then a CRC-16/CCITT of those 81 bytes added low byte first, and finally a 0x7E
        /// byte inserted at the front, giving 84 bytes. The 0x7E is added after the checksum, so
        /// the checksum does not cover it.
        /// </summary>
        public byte[] G220_SETS_BMS(ParamData parameters)
        {
            string[] cmds = parameters.Param.Data.Replace("\"", "").Replace("{", "").Replace("}", "").Split(',');
            List<Byte> data = new List<Byte>();
            data.Add(0x0A);//方向标志（终端发送至服务器）
            data.Add(0x01);//命令字
            data.Add(0x4B);//通信帧长度  L(2Byte)  75+命令字2个字节，共77字节
            data.Add(0x00);//预留字节(H)
            data.Add(0x41);//预留字节(L)
            data.Add(0x00);//应答标志H

            // Fields are placed at offsets 7 to 81 of this buffer. Indexes 0 to 6 are never
            // written and are skipped when the buffer is copied out, which leaves 82 - 7 = 75
            // bytes. Every byte from 7 to 81 belongs to exactly one key, and a key missing from
            // the input leaves its bytes zero.
            byte[] bytes = new byte[82];
            foreach (string cmd in cmds)
            {
                // Same key:value parsing as the other builders; unknown keys are ignored and a
                // repeated key overwrites its slot.
                string[] onecmd = cmd.Split(':');
                switch (onecmd[0])
                {                   
                    // Two-byte fields swap the high-byte-first pair from BetteryToBytes4 or
                    // BetteryToBytes3, so they are stored low byte first. "3600" puts 0x10 at
                    // offset 7 and 0x0E at offset 8.
                    case "OvervolThresho"://過充保護電壓1                 
                        byte[] OvervolThresho = BetteryToBytes4(onecmd[1]);
                        bytes[7] = OvervolThresho[1];
                        bytes[8] = OvervolThresho[0];
                        break;
                    // One-byte fields keep only the low byte of the truncated number.
                    case "OvervolDelay": //過充延遲時間
                        bytes[9] = BetteryToBytes5(onecmd[1]);
                        break;
                    case "UnderVoltThr": //過放保護電壓
                        byte[] UnderVoltThr = BetteryToBytes4(onecmd[1]);
                        bytes[10] = UnderVoltThr[1];
                        bytes[11] = UnderVoltThr[0];
                        break;
                    case "UnderVoltDel": //過放延遲時間
                        bytes[12] = BetteryToBytes5(onecmd[1]);
                        break;
                    case "EqualizVolta": //均衡開啟電壓
                        byte[] EqualizVolta = BetteryToBytes4(onecmd[1]);
                        bytes[13] = EqualizVolta[1];
                        bytes[14] = EqualizVolta[0];
                        break;
                    case "EqualizDiff": //均衡開啟壓差
                        byte[] EqualizDiff = BetteryToBytes4(onecmd[1]);
                        bytes[15] = EqualizDiff[1];
                        bytes[16] = EqualizDiff[0];
                        break;
                    case "ResistanceVal": //采樣電阻阻值(0.2mR)
                        byte[] ResistanceVal = BetteryToBytes4(onecmd[1]);
                        bytes[17] = ResistanceVal[1];
                        bytes[18] = ResistanceVal[0];
                        break;
                    case "OverCurrThr": //過流保護值電流
                        byte[] OverCurrThr = BetteryToBytes4(onecmd[1]);
                        bytes[19] = OverCurrThr[1];
                        bytes[20] = OverCurrThr[0];
                        break;
                    case "DHPS": //過流延遲恢復時間
                        byte[] DHPS = BetteryToBytes4(onecmd[1]);
                        bytes[21] = DHPS[1];
                        bytes[22] = DHPS[0];
                        break;
                    case "DisShoCir": //放電短路保護
                        byte[] DisShoCir = BetteryToBytes4(onecmd[1]);
                        bytes[23] = DisShoCir[1];
                        bytes[24] = DisShoCir[0];
                        break;
                    case "ShortCircDel": //短路延遲時間
                        byte[] ShortCircDel = BetteryToBytes4(onecmd[1]);
                        bytes[25] = ShortCircDel[1];
                        bytes[26] = ShortCircDel[0];
                        break;
                    case "OverCurrenThr": //過流保護值電流
                        byte[] OverCurrenThr = BetteryToBytes4(onecmd[1]);
                        bytes[27] = OverCurrenThr[1];
                        bytes[28] = OverCurrenThr[0];
                        break;
                    case "OverCurrDel": //過流延遲時間
                        bytes[29] = BetteryToBytes5(onecmd[1]);
                        break;
                    // Temperature fields are scaled by 10 and stored low byte first in two's
                    // complement, so "-20" puts 0x38 at offset 30 and 0xFF at offset 31.
                    case "OverTemPro": //過溫保護值
                        byte[] OverTemPro = BetteryToBytes3(onecmd[1]);
                        bytes[30] = OverTemPro[1];
                        bytes[31] = OverTemPro[0];
                        break;
                    case "OverReco": //過溫恢復值
                        byte[] OverReco = BetteryToBytes3(onecmd[1]);
                        bytes[32] = OverReco[1];
                        bytes[33] = OverReco[0];
                        break;
                    case "LowTemPro": //低溫保護值
                        byte[] LowTemPro = BetteryToBytes3(onecmd[1]);
                        bytes[34] = LowTemPro[1];
                        bytes[35] = LowTemPro[0];
                        break;
                    case "LowTemRec": //低溫恢復值
                        byte[] LowTemRec = BetteryToBytes3(onecmd[1]);
                        bytes[36] = LowTemRec[1];
                        bytes[37] = LowTemRec[0];
                        break;
                    case "OveTemProCha": //充電過溫保護值
                        byte[] OveTemProCha = BetteryToBytes3(onecmd[1]);
                        bytes[38] = OveTemProCha[1];
                        bytes[39] = OveTemProCha[0];
                        break;
                    case "OveTemRecCha": //充電過溫恢復值
                        byte[] OveTemRecCha = BetteryToBytes3(onecmd[1]);
                        bytes[40] = OveTemRecCha[1];
                        bytes[41] = OveTemRecCha[0];
                        break;
                    case "ChaLowTemPro": //充電低溫保護值
                        byte[] ChaLowTemPro = BetteryToBytes3(onecmd[1]);
                        bytes[42] = ChaLowTemPro[1];
                        bytes[43] = ChaLowTemPro[0];
                        break;
                    case "LowTemRecCha": //充電低溫恢復值
                        byte[] LowTemRecCha = BetteryToBytes3(onecmd[1]);
                        bytes[44] = LowTemRecCha[1];
                        bytes[45] = LowTemRecCha[0];
                        break;
                    case "ZRLA": //MOS溫度采樣線
                        byte[] ZRLA = BetteryToBytes3(onecmd[1]);
                        bytes[46] = ZRLA[1];
                        bytes[47] = ZRLA[0];
                        break;
                    case "SYLA": //環境溫度采樣線
                        byte[] SYLA = BetteryToBytes3(onecmd[1]);
                        bytes[48] = SYLA[1];
                        bytes[49] = SYLA[0];
                        break;
                    // FCC uses the times-10 encoder like the temperature slots, so "100" is stored
                    // as 1000.
                    case "FCC": //滿充電量
                        byte[] FCC = BetteryToBytes3(onecmd[1]);
                        bytes[50] = FCC[1];
                        bytes[51] = FCC[0];
                        break;
                    case "LearMark": //循环寿命
                        bytes[52] = BetteryToBytes5(onecmd[1]);
                        break;
                    case "PercCapa": //SOC手動校準%
                        bytes[53] = BetteryToBytes5(onecmd[1]);
                        break;
                    case "TotNumStr": //电池串数
                        bytes[54] = BetteryToBytes5(onecmd[1]);
                        break;
                    case "RSNS_VALUE": //额定容量
                        bytes[55] = BetteryToBytes5(onecmd[1]);
                        break;
                    case "OveRecThr": //过压恢复值
                        byte[] OveRecThr = BetteryToBytes4(onecmd[1]);
                        bytes[56] = OveRecThr[1];
                        bytes[57] = OveRecThr[0];
                        break;
                    case "UndVolRecThr": //过放恢复值
                        byte[] UndVolRecThr = BetteryToBytes4(onecmd[1]);
                        bytes[58] = UndVolRecThr[1];
                        bytes[59] = UndVolRecThr[0];
                        break;
                    case "LookUpMetVol": //低电关机电压（均）
                        byte[] LookUpMetVol = BetteryToBytes4(onecmd[1]);
                        bytes[60] = LookUpMetVol[1];
                        bytes[61] = LookUpMetVol[0];
                        break;
                    case "SleedDelay": //睡眠延迟
                        byte[] SleedDelay = BetteryToBytes4(onecmd[1]);
                        bytes[62] = SleedDelay[1];
                        bytes[63] = SleedDelay[0];
                        break;
                    case "Wake_UpCur": //唤醒电流
                        byte[] Wake_UpCur = BetteryToBytes4(onecmd[1]);
                        bytes[64] = Wake_UpCur[1];
                        bytes[65] = Wake_UpCur[0];
                        break;
                    case "SecOveCurThr": //二段过流阈值(/0.1)
                        byte[] SecOveCurThr = BetteryToBytes4(onecmd[1]);
                        bytes[66] = SecOveCurThr[1];
                        bytes[67] = SecOveCurThr[0];
                        break;
                    case "SecOveCurDel": //二段过流延时时间
                        byte[] SecOveCurDel = BetteryToBytes4(onecmd[1]);
                        bytes[68] = SecOveCurDel[1];
                        bytes[69] = SecOveCurDel[0];
                        break;
                    case "PowerAProtect": //两线制开关(MOS管开关设置)
                        bytes[70] = BetteryToBytes5(onecmd[1]);
                        break;
                    case "AFE1": //均衡时间设置0.5H
                        bytes[71] = BetteryToBytes5(onecmd[1]);
                        break;
                    case "AFE2": //短路自检测次数
                        bytes[72] = BetteryToBytes5(onecmd[1]);
                        break;                    
                    case "CellType": //开关电源设置
                        bytes[73] = BetteryToBytes5(onecmd[1]);
                        break;
                    case "MOSProTem": //MOS过温保护
                        byte[] MOSProTem = BetteryToBytes3(onecmd[1]);
                        bytes[74] = MOSProTem[1];
                        bytes[75] = MOSProTem[0];
                        break;
                    case "MOSRecTem": //MOS过温恢复
                        byte[] MOSRecTem = BetteryToBytes3(onecmd[1]);
                        bytes[76] = MOSRecTem[1];
                        bytes[77] = MOSRecTem[0];
                        break;
                    case "WorLakCur": //工作状态BMS+AFE电流
                        byte[] WorLakCur = BetteryToBytes4(onecmd[1]);
                        bytes[78] = WorLakCur[1];
                        bytes[79] = WorLakCur[0];
                        break;
                    case "SleLeaCur": //睡眠AFE电流                      
                        byte[] SleLeaCur = BetteryToBytes4(onecmd[1]);
                        bytes[80] = SleLeaCur[1];
                        bytes[81] = SleLeaCur[0];
                        break;
                    default:
                        break;
                }
            }

            // Appends the 75 field bytes after the six header bytes, so the CRC that follows
            // covers header and fields together.
            data.AddRange(bytes.Skip(7).Take(bytes.Count() - 7));
            // Computed over the 81 header and field bytes. Its low byte is appended first, then
            // its high byte.
            ushort crc = Crc16Ccitt(data.ToArray());
            data.Add((byte)(crc & 0xff));
            data.Add((byte)((crc >> 8)));
            // The leading 0x7E is inserted only after the checksum has been computed, which is why
            // it lies outside the checked range.
            data.Insert(0, 0x7E);
            return data.ToArray();
        }
        /// <summary>
        /// Chooses the payload builder by the MacName extension value and returns the assembled
        /// bytes in a CmdResultData. Several model names share one builder: BM101, KB09 and YBY100
        /// all use MT_Lite_BMS, and any name not listed falls to the default PelmeVo_BMS frame.
        /// </summary>
        public override CmdResultData Create(ParamData parameters)
        {           
            switch (parameters.GetExtend("MacName"))
            {
                // This model is handed whole to BMS_SETTING_G18 with the same parameters.
                case "G18-BMS01":
                    return new BMS_SETTING_G18().Create(parameters);               
                // The 84-byte G220 packet, including its 0x7E start and CRC, is passed as the
                // payload to Assemble_8900 with 0xe4.
                case "G220":
                    return new CmdResultData()
                    {
                        Data = Assembles.Assemble_8900(parameters.Macid, 0xe4, G220_SETS_BMS(parameters))
                    };
                // BM508 and the BM101 group both pass 0xd2, but their payloads come from different
                // builders with different record ids.
                case "BM508":
                    return new CmdResultData()
                    {
                        Data = Assembles.Assemble_8900(parameters.Macid, 0xd2, MT_Dome_BMS(parameters))
                    };
                case "BM101":
                case "KB09":
                case "YBY100":
                    return new CmdResultData()
                    {
                        Data = Assembles.Assemble_8900(parameters.Macid, 0xd2, MT_Lite_BMS(parameters))
                    };
                // The only branch that uses Assembles.Assemble. The 50-byte PelmeVo frame is
                // prefixed with 0xB2, making 51 bytes, and passed together with the two bytes
                // 0x89, 0x00.
                case "B8_jybms":
                    List<Byte> jybms = new List<byte>();
                    jybms.Add(0xB2);
                    jybms.AddRange(PelmeVo_BMS(parameters));
                    return new CmdResultData()
                    {
                        Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x89, 0x00 }, jybms)
                    };
                // Any other model name gets the plain 50-byte PelmeVo frame through Assemble_8900
                // with 0xba.
                default:
                    return new CmdResultData()
                    {
                        Data = Assembles.Assemble_8900(parameters.Macid, 0xba, PelmeVo_BMS(parameters))
                    };
            }
        }
    }
}
