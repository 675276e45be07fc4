/*
 * Frames ThreeTongchuang commands as ASCII text "[3G*macid*LLLL*body]", where LLLL is the body
 * length written as four lowercase hex digits. The ThreeTongchuang command handlers build their
 * bytes through these two methods.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang
{
    class Assembles
    {
        /// <summary>
        /// 组装数据包
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="cmd"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public static byte[] Assemble(string macid, string cmd, string content)
        {
            // The length counts cmd, the comma and content: "SMS" with "lbs,0" is 3+1+5=9, giving
            // "[3G*123*0009*SMS,lbs,0]".
            string datas = string.Format("[3G*{0}*{1:x4}*{2},{3}]",
                macid,
                (cmd.Length + content.Length + 1),
                cmd,
                content);

            return System.Text.Encoding.ASCII.GetBytes(datas);
        }

        /// <summary>
        /// 组装数据包
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public static byte[] Assemble(string macid, string cmd)
        {
            // The body is cmd alone, so "CR" gives the length field 0002.
            string datas = string.Format("[3G*{0}*{1:x4}*{2}]",
                macid,
                cmd.Length,
                cmd);

            return System.Text.Encoding.ASCII.GetBytes(datas);
        }
    }
}
