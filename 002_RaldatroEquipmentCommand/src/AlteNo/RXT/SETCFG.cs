/*
 * Turns a comma-separated parameter list into an E1 configuration frame, adding each S, R, G, U
 * and B field only when its value is set, plus an A field built from index 6 and an XOR of the
 * trailing numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.RXT
{
    class SETCFG : CreateCommandAbstract
    {
        /// <summary>
        /// A value counts as set unless it is empty or the sentinel "不更改".
        /// </summary>
        public bool isVal(string val)
        {
            return val != "不更改" && val != "";

        }
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            // Needs at least seven fields, or indexing throws IndexOutOfRangeException; fields
            // from index 7 on must parse as integers.
            var val = parameters.Param.Data.Split(',');

            StringBuilder sb = new StringBuilder();

            sb.AppendFormat("**,RX,{0},E1,{1},9999,{2},", parameters.Macid, System.DateTime.UtcNow.ToString("yyMMddHHmmss"), val[0]);
            if (isVal(val[1])) sb.Append(string.Format("S,{0},", val[1]));
            if (isVal(val[2])) sb.Append(string.Format("R,{0},", val[2]));
            if (isVal(val[3])) sb.Append(string.Format("G,{0},", val[3]));
            if (isVal(val[4])) sb.Append(string.Format("U,{0},", val[4]));
            if (isVal(val[5])) sb.Append(string.Format("B,{0},", val[5]));
            string chk = val[6];//A（A字符）

            int xorValue = 0;
            // XORs the trailing numbers, e.g. 3 and 5 give 6, later written as two-digit lowercase
            // hex "06".
            for (int i = 7; i < val.Length; i++)
            {
                xorValue = xorValue ^ int.Parse(val[i]);
            }
            if (isVal(val[6]) || xorValue != 0)
            {
                sb.Append(string.Format("A,{0},{1}",
                    val[6] == "不更改" ? "" : val[6],
                    xorValue.ToString("x2")));
            }
            // Without an A field the last appended field leaves a trailing comma, which is removed
            // before the closing '#'.
            if (sb.ToString().Last() == ',')
                sb.Remove(sb.Length - 1, 1);

            sb.Append("#");

            Data.CmdResultData result = new Data.CmdResultData();
            result.Data = Encoding.ASCII.GetBytes(sb.ToString());
            result.RespondCode = new byte[] { 0x45, 0x31 };



            return result;
        }
    }
}
