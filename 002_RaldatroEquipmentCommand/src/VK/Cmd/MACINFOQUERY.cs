using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
using System.Text;

namespace Raldatro.EquipmentCommand.VK.Cmd
{
    /// <summary>
    /// 基本设备信息
    /// </summary>
    class MACINFOQUERY:CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // The prefix is "VK" only for the exact MacName "VK"; this query takes no argument.
            var type = "MG";
            if (parameters.GetExtend("MacName") == "VK") type = "VK";
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes("*" + type + "2000AJ#")
            };
        }
    }

}
