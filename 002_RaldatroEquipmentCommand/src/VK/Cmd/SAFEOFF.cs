using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
using System.Text;

namespace Raldatro.EquipmentCommand.VK.Cmd
{
    /// <summary>
    /// 撤防指令 *MG2500 or *VK2500#
    /// http://www.vkgps.com/
    /// </summary>
    class SAFEOFF:CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var type = "MG";
            if (parameters.GetExtend("MacName") == "VK") type = "VK";
            string model = parameters.GetExtend("MacName");
            // This model uses a different disarm code.
            if (model == "CXT_防屏蔽型")
            {
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes("*" + type + "2001BAG#")
                };
            }
            else
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes("*" + type + "2001BD(4,0)#")
            };
        }
    }

}
