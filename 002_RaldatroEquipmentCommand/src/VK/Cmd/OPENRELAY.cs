using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
using System.Text;

namespace Raldatro.EquipmentCommand.VK.Cmd
{
    /// <summary>
    /// 打开继电器  *MG2500 or *VK2500#
    /// http://www.vkgps.com/
    /// </summary>
    class OPENRELAY:CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // The prefix is always "MG"; the trailing 0 is the only difference from CLOSERELAY.
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes("*MG2011BB0#")
            };
        }
    }
}
