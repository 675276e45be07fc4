/*
 * Builds the ZGX tamper-sensor frame $$|G5|Macid|0068|value| plus CR LF, where value comes from a
 * five-level choice in Param.Data.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.ZGX.Cmd
{
    /// <summary>
    /// 防拆感应器[直连]
    /// </summary>
    internal class SETSENSITIVITY : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string data = parameters.Param.Data;

            List<byte> Data = new List<byte>();
            // Levels map to fixed values: 1 to 1, 2 to 30, 3 to 80, 4 to 150 and 5 to 230, so
            // Param.Data 3 yields $$|G5|Macid|0068|80|.
            switch (data)
            {
                case "1":
                    Data.AddRange(System.Text.Encoding.ASCII.GetBytes(string.Format("$$|G5|{0}|0068|{1}|", parameters.Macid, 1)));
                    break;

                case "2":
                    Data.AddRange(System.Text.Encoding.ASCII.GetBytes(string.Format("$$|G5|{0}|0068|{1}|", parameters.Macid, 30)));
                    break;

                case "3":
                    Data.AddRange(System.Text.Encoding.ASCII.GetBytes(string.Format("$$|G5|{0}|0068|{1}|", parameters.Macid, 80)));
                    break;

                case "4":
                    Data.AddRange(System.Text.Encoding.ASCII.GetBytes(string.Format("$$|G5|{0}|0068|{1}|", parameters.Macid, 150)));
                    break;

                case "5":
                    Data.AddRange(System.Text.Encoding.ASCII.GetBytes(string.Format("$$|G5|{0}|0068|{1}|", parameters.Macid, 230)));
                    break;
            }

            // Any other input, such as 6 or a null Param.Data, matches no case, so the frame is
            // just CR LF; no RespondCode is set.
            Data.Add((byte)0X0D);
            Data.Add((byte)0X0A);

            CmdResultData r = new CmdResultData();
            r.Data = Data.ToArray();
            return r;
        }
    }
}
