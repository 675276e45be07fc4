/*
 * Wraps a PelmeVo body in an inner frame that ends with a one-byte additive checksum. It then
 * hands that frame, with the command word, to Assembles.Assemble.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.JT808.PelmeVo
{
    public static class PelmeVoAssembles
    {
        /// <summary>
        /// 累加和，结果取后8位
        /// </summary>
        /// <param name="tmp"></param>
        /// <returns></returns>
        private static byte ck(byte[] tmp)
        {
            // The sum is kept in an int and truncated by the byte cast, so bytes totalling 300
            // give 0x2C.
            int s = 0;
            foreach(var b in tmp)
            {
                s += b;
            }
            return (byte)s;
        }
        /// <summary>
        /// PelmeVoAssemble
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="cmd"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] PelmeVoAssemble(string macid, byte[] cmd, byte[] data)
        {
            // The checksum covers only data, not the 0x66 0x00 prefix or the two leading bytes.
            var ck_data = ck(data);
            List<byte> tmpbags = new List<byte>();
            tmpbags.Add((byte)0x66);
            tmpbags.Add((byte)0x00);
            tmpbags.AddRange(data);
            tmpbags.Add(ck_data);
            tmpbags.Add((byte)0xff);
            // Inserting 0x0B and then 0x00 at index 0 gives the order 0x00 0x0B. A seven-byte body
            // therefore yields 13 bytes: 00 0B 66 00, the body, the checksum, then FF.
            tmpbags.Insert(0, (byte)0x0B);
            tmpbags.Insert(0, (byte)0x00);
            return Assembles.Assemble(macid, cmd, tmpbags);
        }
    }
}
