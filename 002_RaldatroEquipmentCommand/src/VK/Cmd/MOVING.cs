using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.VK.Cmd
{
    /// <summary>
    /// 移动报警 *MG2500 or *VK2500#
    /// http://www.vkgps.com/
    /// </summary>
    class MOVING:CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var type = "MG";
            if (parameters.GetExtend("MacName") == "VK") type = "VK";
            // Param.Data is placed right after "J" with no validation.
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes("*" + type + "2011AI(J" + parameters.Param.Data + ")#")
            };
        }
    }

}
