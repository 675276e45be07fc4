/*
 * Packs an 11-digit phone-style number into the 4-byte address used in frames, and unpacks it
 * again. SimToIp reduces digits 2–3 to a 4-bit value, turns digit pairs 4–11 into bytes, and sets
 * the 0x80 bit of byte j when the matching Bit mask is set in that value; IpToSim reverses this.
 */
using System;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.BSJ
{
    class IpSimChange
    {
        public static byte[] SimToIp(string sim)
        {
            if (sim.Length > 11)
                throw new ArgumentNullException("sim length 11!");
            short first = SimToIpFirst(sim);
            int j = 0;
            byte[] ip = new byte[4];
            for (int i = 3; i < sim.Length; i += 2)
            {
                // For "13912345678" the value is 9 (binary 1001), so the bytes are 12+0x80=140,
                // then 34, then 56, then 78+0x80=206.
                ip[j] = (byte)(int.Parse(sim.Substring(i, 2)) + ((((first & Bit[j]) == Bit[j]) ? 1 : 0) * 0x80));
                j++;
            }

            return ip;
        }
        private static readonly int[] Bit = new int[]
                                                {
                                                    0x08, 0x04, 0x02, 0x01
                                                };

        private static short SimToIpFirst(string sim)
        {
            int first = int.Parse(sim.Substring(1, 2)) - 30;
            while (true)
            {
                if (first < 10)
                {
                    break;
                }
                // A value of 10 or more drops by 16 until it is below 10, while "39" gives 9 with
                // no drop.
                first -= 0x10;
            }
            return (short)(first & 0xFFFF);
        }

        public static string IpToSim(byte[] ip)
        {
            if (ip.Length != 4)
                throw new ArgumentNullException("ip length 4!");
            StringBuilder sb = new StringBuilder();
            int f = 0;
            for (int i = 0; i < ip.Length; i++)
            {
                int j = (ip[i] >= 0x80) ? 1 : 0;
                f = f << 1 | j;
                if (j == 1)
                    ip[i] -= 0x80;
                sb.Append(ip[i].ToString("D2"));
            }
            // The high bits collected from bytes 0 to 3 rebuild the value that, plus 30, forms
            // digits 2–3. Bytes are appended as two digits each, zero padded.
            return string.Format("1{0}{1}", f + 30, sb);
        }
    }
}
