using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
using System.Text;

namespace Raldatro.EquipmentCommand.VK.Cmd
{
    /// <summary>
    /// 寻车  *MG2500 or *VK2500#
    /// http://www.vkgps.com/
    /// </summary>
    class FINDCAR:CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // The prefix is "VK" only for the exact MacName "VK"; the parameters are fixed.
            var type = "MG";
            if (parameters.GetExtend("MacName") == "VK") type = "VK";
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes("*" + type + "2011AH(P1,0,30)#")
            };
        }
    }

}
