using System.Text;

namespace Raldatro.EquipmentCommand.BrisaRen
{
    /// <summary>
    /// 文本指令组包：'(' + 终端ID + 指令码 + 内容 + ')'
    /// </summary>
    internal static class Assembles
    {
        public static byte[] Assemble(string macid, string cmd)
        {
            return Assemble(macid, cmd, string.Empty);
        }

        public static byte[] Assemble(string macid, string cmd, string content)
        {
            return Encoding.ASCII.GetBytes(string.Format("({0}{1}{2})", macid, cmd, content));
        }

        /// <summary>
        /// 字符串转 ASCII 字节
        /// </summary>
        public static byte[] StringToByte(string str)
        {
            return Encoding.ASCII.GetBytes(str);
        }
    }
}
