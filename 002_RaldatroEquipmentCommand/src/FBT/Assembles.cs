/*
 * Builds an FBT frame in this order: two 0x78 bytes, the MAC id converted by AscStr.HexToBinary,
 * the command byte, a content-length byte, the content, then two zero bytes.
 */
using Raldatro.EquipmentCommand.Text;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.EquipmentCommand.FBT
{
    class Assembles
    {
        public static byte[] Assemble(string macid, byte cmd, IEnumerable<byte> content)
        {
            var assembleContent = new List<byte>();

            assembleContent.AddRange(new byte[] { 0x78, 0x78 });
            assembleContent.AddRange(AscStr.HexToBinary(macid, true));
            assembleContent.Add(cmd);
            // The cast keeps only the low byte, so 256 content bytes would be recorded as 0.
            assembleContent.Add((byte)content.Count());
            assembleContent.AddRange(content);
            assembleContent.Add((byte)0);
            assembleContent.Add((byte)0);
            return assembleContent.ToArray();
        }
    }
}
