/*
 * Frames a ZW command: 'z' 'z', a length byte, the device id from AscStr.HexToBinary, the command,
 * the payload, an XOR checksum and byte 13.
 */
using Raldatro.EquipmentCommand.Text;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.EquipmentCommand.ZW
{
    internal class MOSAIC
    {
        public static byte[] Mosaic(string macid, byte cmd, byte[] data)
        {
            List<byte> Data = new List<byte>()
            {
                (byte)'z',
                (byte)'z',
                (byte)0x00
            };
            Data.AddRange(AscStr.HexToBinary(macid, true));
            Data.Add(cmd);
            Data.AddRange(data);
            // The length counts every byte after the first so far; with a 4-byte id and an empty
            // payload the list holds 8 bytes, so the length is 7.
            Data[2] = (byte)(Data.Count - 1);
            Data.Add(Xor(Data.ToArray()));
            Data.Add((byte)13);
            return Data.ToArray();
        }

        public static byte Xor(byte[] arg)
        {
            // The XOR starts from the first 'z' and covers the length byte too, so arg must be
            // non-empty.
            byte data = arg[0];
            foreach (byte item in arg.Skip(1).ToArray())
            {
                data = (byte)(item ^ data);
            }
            return data;
        }
    }
}
