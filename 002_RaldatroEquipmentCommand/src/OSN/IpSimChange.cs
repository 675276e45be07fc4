/*
 * Converts between an 11-digit number and a four-byte address. Four digit pairs become the octets,
 * and a four-bit mask carried in the second and third digits adds 128 to each octet whose bit is
 * set.
 */
using System;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.OSN
{
    #region "号段sim转换 ip"

    /// <summary>
    /// 号段sim转换 ip
    /// </summary>
    class IpSimChange
    {

        static readonly int[] Bit = new int[] { 0x08, 0x04, 0x02, 0x01 };
        /// <summary>
        /// 该sim号为改动过的
        /// </summary>
        public static byte[] SimToIp(string sim)
        {
            if (sim.Length > 11) throw new ArgumentNullException("sim length 11!");

            short firstRes = SimToIpFirst(sim);
            int locationNum = 0;
            byte[] broadcastIp = new byte[4];

            // Pairs start at index 3; "13512345678" gives mask 5 (0101) and octets 12, 162, 56,
            // 206.
            for (int i = 3; i < sim.Length; i += 2)
            {
                broadcastIp[locationNum] = (byte)(
                    int.Parse(sim.Substring(i, 2))
                    + 128 * ((firstRes & Bit[locationNum]) == Bit[locationNum] ? 1 : 0));
                locationNum++;
            }

            return broadcastIp;
        }

        private static short SimToIpFirst(string sim)
        {
            // Digits 1 and 2 minus 30, lowered by 16 until below 10; "35" gives 5.
            int locationNum2 = int.Parse(sim.Substring(1, 2)) - 30;
            while (true)
            {
                if (locationNum2 < 10) break;
                locationNum2 -= 16;
            }
            return (short)(locationNum2 & 0xFFFF);
        }


        public static string IpToSim(byte[] ip)
        {
            if (ip.Length != 4) throw new ArgumentNullException("ip length 4!");

            StringBuilder info = new StringBuilder();
            int locationNum = 0;
            for (int i = 0; i < ip.Length; i++)
            {
                // Octets of 128 or more set the next mask bit, highest first, and are reduced
                // below 128 in the caller's array.
                int isF = ip[i] < 128 ? 0 : 1;
                locationNum = (locationNum << 1) | isF;
                if (isF == 1) ip[i] -= 128;
                info.Append(ip[i].ToString("D2"));
            }
            // Prefix 1 and mask plus 30 rebuild the leading three digits; 12, 162, 56, 206 give
            // "13512345678".
            return string.Format("1{0}{1}", locationNum + 30, info);
        }
    }
    #endregion
}
