/*
 * Builds an AP30 alarm frame by hand as ASCII '(' plus the device ID plus AP30 plus the command
 * plus ')', choosing the command text by the number of parameters.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    /// <summary>
    /// 设置和管理报警
    /// </summary>
    class SETALARM : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            
            string[] strs = parameters.Param.GetParams();

            string alertCmd = "";            
            if (strs.Length == 1)
            {
                alertCmd = strs[0];
            }
            // Three values that include any * become 1, the middle value, then 5, so *,3,* gives
            // 135. Otherwise the three are joined, so 2,3,4 gives 234. Other counts leave the
            // command empty.
            if (strs.Length == 3)
            {
                if ((strs[0] == "*" && strs[2] == "*") || strs.Contains("*"))
                    alertCmd = String.Format("1{0}5", strs[1]);
                else
                    alertCmd = String.Format("{0}{1}{2}", strs[0], strs[1], strs[2]);
            }

            return new Data.CmdResultData()
            {
                Data = Encoding.ASCII.GetBytes(String.Format("({0}{1}{2})", parameters.Macid, "AP30", alertCmd))
            };
        }

    }
}
