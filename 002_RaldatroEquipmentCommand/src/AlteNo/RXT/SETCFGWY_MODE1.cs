/*
 * Builds an E1 frame with only the S and R fields, writing the first three comma-separated values
 * as given, with no sentinel filtering.
 */
using System;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.RXT
{
    class SETCFGWY_MODE1 : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            // Fields beyond the third are ignored; fewer than three throw
            // IndexOutOfRangeException.
            var val = parameters.Param.Data.Split(',');

            StringBuilder sb = new StringBuilder();

            sb.AppendFormat("**,RX,{0},E1,{1},9999,{2},", parameters.Macid, System.DateTime.UtcNow.ToString("yyMMddHHmmss"), val[0]);

            sb.Append(string.Format("S,{0},", val[1]));
            sb.Append(string.Format("R,{0}#", val[2]));

            Data.CmdResultData result = new Data.CmdResultData();
            result.Data = Encoding.ASCII.GetBytes(sb.ToString());
            result.RespondCode = new byte[] { 0x45, 0x31 };
            return result;
        }
    }
}
