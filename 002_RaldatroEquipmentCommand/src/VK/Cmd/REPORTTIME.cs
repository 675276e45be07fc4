using Raldatro.EquipmentCommand.Text;
using System;
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.VK.Cmd
{
    /// <summary>
    /// 报警定时休眠函数
    /// www.vkgps.com VK2500 MG2500
    /// </summary>
    class REPORTTIME : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var type = "MG";
            if (parameters.GetExtend("MacName") == "VK") type = "VK";
            // Colons are removed before splitting, so "08:00,30" gives ["0800","30"]. At least two
            // parts are needed.
            string[] param = parameters.Param.Data.Replace(":","").Split(',');
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes("*" + type + "2011GB" + param[1] + "," + param[0] + "#")
            };
            
        }
    }

}
