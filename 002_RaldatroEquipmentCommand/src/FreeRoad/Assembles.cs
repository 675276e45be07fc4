/*
 * Builds FreeRoad text frames as ASCII: "@SJHX,", the MAC id with its two-character pairs
 * reversed, the fixed text "7E7E00007E7E", the command code, optional content, then CR and LF.
 * Assembles and AssemblesThree give the same bytes for the same input and differ only in how the
 * line ending is added.
 */
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.FreeRoad
{
    class Assembles
    {
        /// <summary>
        /// 用一代连接
        /// </summary>
        /// <param name="macid">近期第二代的机器，GPRS连接有一些BUG，以前是用MAC ID 连接。现在用MAC ID 的倒序连接就没有问题了，第三四位倒序发给机器是正常的，用这个方法比较过，</param>
        /// <param name="cmd"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public static byte[] Assemble(string macid, string cmd, string content)
        {
            // Characters outside ASCII in cmd or content become '?' under Encoding.ASCII.
            var msg = new List<byte>(Encoding.ASCII.GetBytes($"@SJHX,{ConnID(macid)}7E7E00007E7E{cmd}{content}"));
            msg.Add(0x0D);
            msg.Add(0x0A);
            return msg.ToArray();
        }

        /// <summary>
        /// 无内容命令
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public static byte[] Assemble(string macid, string cmd)
        {
            var msg = new List<byte>(Encoding.ASCII.GetBytes($@"@SJHX,{ConnID(macid)}7E7E00007E7E{cmd}"));
            msg.Add(0x0D);
            msg.Add(0x0A);
            return msg.ToArray();
        }

        /// <summary>
        /// Walks the id two characters at a time from the end, so "123456" becomes "563412". The id
        /// needs an even length, because each step reads positions i-2 and i-1.
        /// </summary>
        private static string ConnID(string macid)
        {
            string str = "";
            for (int i = macid.Length; i > 0; i -= 2)
            {
                str += $"{macid[i - 2]}{macid[i - 1]}";
            }
            return str;
        }
    }
    class AssemblesThree
    {
        /// <summary>
        /// 用三代连接
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="cmd"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public static byte[] Assemble(string macid, string cmd, string content)
        {
            // The "\r\n" inside the string yields the same 0x0D 0x0A pair that Assembles appends
            // by hand.
            return Encoding.ASCII.GetBytes($"@SJHX,{ConnID(macid)}7E7E00007E7E{cmd}{content}\r\n");
        }

        /// <summary>
        /// 无内容命令
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public static byte[] Assemble(string macid, string cmd)
        {
            return Encoding.ASCII.GetBytes($@"@SJHX,{ConnID(macid)}7E7E00007E7E{cmd}" + "\r\n");
        }

        /// <summary>
        /// Same pair reversal as Assembles.ConnID.
        /// </summary>
        private static string ConnID(string macid)
        {
            string str = "";
            for (int i = macid.Length; i > 0; i -= 2)
            {
                str += $"{macid[i - 2]}{macid[i - 1]}";
            }
            return str;
        }
    }
}
