using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
using System.Text;

namespace Raldatro.EquipmentCommand.VK.Cmd
{
    /// <summary>
    /// 震动报警  *MG2500 or *VK2500#
    /// http://www.vkgps.com/
    /// </summary>
    class SENALM:CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var type = "MG";
            if (parameters.GetExtend("MacName") == "VK") type = "VK";
            // Param.Data is placed right after "I" with no validation.
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes("*" + type + "2011AI(I" + parameters.Param.Data + ")#")
            };
        }
    }

}
