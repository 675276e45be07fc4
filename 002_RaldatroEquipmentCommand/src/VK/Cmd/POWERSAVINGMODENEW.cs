using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
using System.Text;

namespace Raldatro.EquipmentCommand.VK.Cmd
{
    /// <summary>
    /// 省电模式指令 *MG2500 or *VK2500#
    /// http://www.vkgps.com/
    /// </summary>
    class POWERSAVINGMODENEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var type = "MG";
            if (parameters.GetExtend("MacName") == "VK") type = "VK";
            // These are fixed parameters; nothing from the caller is used.
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes("*" + type + "2011AH(P0,0,0)#")
            };
        }
    }

}
