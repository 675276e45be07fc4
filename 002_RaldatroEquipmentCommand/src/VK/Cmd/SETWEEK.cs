using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.VK.Cmd
{
    /// <summary>
    /// 设置工作/休眠模式 *MG2500 or *VK2500#
    /// http://www.vkgps.com/
    /// </summary>
    class SETWEEK:CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var type = "MG";
            if (parameters.GetExtend("MacName") == "VK") type = "VK";
            // Colons are removed before splitting; at least two comma-separated parts are needed.
            string[] param = parameters.Param.Data.Replace(":","").Split(',');

            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes("*" + type + "2011AH(Z" + param[0] + ",1,"+ param[1]+ ")#")
            };
        }
    }

}
