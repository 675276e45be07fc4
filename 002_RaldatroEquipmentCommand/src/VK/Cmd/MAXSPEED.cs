using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
using System.Text;

namespace Raldatro.EquipmentCommand.VK.Cmd
{
    /// <summary>
    /// 超速设置 *MG2500 or *VK2500#
    /// http://www.vkgps.com/
    /// </summary>
    class MAXSPEED : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var type = "MG";
            if (parameters.GetExtend("MacName") == "VK") type = "VK";
            // Param.Data is placed right after "6" with no validation.
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes("*" + type + "2011AH(6" + parameters.Param.Data + ")#")
            };
        }
    }

}
