using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.VK.Cmd
{
    /// <summary>
    /// 定时、定距回传指令 *MG2500 or *VK2500#
    /// http://www.vkgps.com/
    /// </summary>
    class TIMER:CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var type = "MG";
            if (parameters.GetExtend("MacName") == "VK") type = "VK";
            // Data is read as hex, and a non-hex value throws: "3C" becomes 60, which is sent as
            // "0060".
            uint time  = Convert.ToUInt32(parameters.Param.Data, 16);
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes("*" + type + "2011BI" + time.ToString().PadLeft(4,'0') + "FFFF#")
            };
        }
    }
}
