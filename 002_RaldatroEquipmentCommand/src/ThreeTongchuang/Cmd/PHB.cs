/*
 * Builds a PHB frame from the entries in Param, taken as pairs. The first entry of each pair is
 * turned into UTF-16 hex and moved behind its partner.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class PHB : CreateCommandAbstract
    {
        /// <summary>
        /// 字符串转Unicode字符
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public string String2Unicode(string source)
        {
            // Writes each UTF-16 code unit as four hex digits, high byte first: "Bo" is bytes 42
            // 00 6f 00 and becomes "0042006f".
            var bytes = Encoding.Unicode.GetBytes(source);
            var stringBuilder = new StringBuilder();
            for (var i = 0; i < bytes.Length; i += 2)
            {
                stringBuilder.AppendFormat("{0:x2}{1:x2}", bytes[i + 1], bytes[i]);
            }
            return stringBuilder.ToString();
        }

        public override CmdResultData Create(ParamData parameters)
        {
            var paramData = parameters.Param.GetParams().ToList();
            // Lists of 1 to 12 entries are framed; an empty or longer list throws
            // ArgumentNullException.
            if (paramData.Count > 0 && paramData.Count <= 12)
            {
                var isChar = true;
                for (int i = 0; i < paramData.Count; i++)
                {
                    // At each even index the entry is hex-encoded and swapped with the next one,
                    // so ["Bo","123"] becomes ["123","0042006f"]. The swap reads index i + 1, so
                    // each such entry needs a partner after it.
                    if (isChar)
                    {
                        var tmp = String2Unicode(paramData[i]);
                        paramData[i] = paramData[i + 1];
                        paramData[i + 1] = tmp;
                    }
                    isChar = !isChar;
                }
                return new CmdResultData
                {
                    Data = Assembles.Assemble(parameters.Macid, "PHB", string.Join(",", paramData))
                };
            }
            else
            {
                throw new ArgumentNullException("白名单最多十个！");
            }
        }
    }
}
