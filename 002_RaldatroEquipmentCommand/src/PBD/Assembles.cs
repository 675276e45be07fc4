/*
 * Wraps a command code and its data into an S168 ASCII frame whose length field is the hex count
 * of code, comma and data: VIBR with data 1 gives 4+1+1 = 6, so the frame is
 * S168#id#0000#0006#VIBR,1$.
 */
using System.Text;

namespace Raldatro.EquipmentCommand.PBD
{
    /// <summary>
    /// 专门负责命令封装
    /// </summary>
    public class Assembles
    {
        public static byte[] Assemble(string cmdCode, string sendData, string macid)
        {
            int len = cmdCode.Length + 1 + sendData.Length;
            string reqstr = string.Format("S168#{0}#0000#{1}#{2},{3}$", macid, System.Convert.ToString(len, 16).PadLeft(4, '0'), cmdCode, sendData);
            return System.Text.Encoding.ASCII.GetBytes(reqstr);
        }
    }
}
