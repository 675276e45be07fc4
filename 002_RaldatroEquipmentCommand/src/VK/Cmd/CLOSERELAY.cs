using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
using System.Text;

namespace Raldatro.EquipmentCommand.VK.Cmd
{
    /// <summary>
    /// 关闭继电器  *MG2500 or *VK2500#
    /// http://www.vkgps.com/
    /// </summary>
    class CLOSERELAY:CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // The prefix is always "MG"; the trailing 1 is the only difference from OPENRELAY.
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes("*MG2011BB1#")
            };
        }
    }

}
