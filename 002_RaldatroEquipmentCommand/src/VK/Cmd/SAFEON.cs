using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.VK.Cmd
{
    /// <summary>
    /// 设防指令 *MG2500 or *VK2500#
    /// http://www.vkgps.com/
    /// </summary>
    class SAFEON:CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var type = "MG";
            if (parameters.GetExtend("MacName") == "VK") type = "VK";
            string model = parameters.GetExtend("MacName");
            // This model uses a different arm code.
            if (model == "CXT_防屏蔽型") {
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes("*" + type + "2001BAF#")
                };
            }
            else
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes("*" + type + "2001BD(4,1)#")
            };
        }
    }

}
