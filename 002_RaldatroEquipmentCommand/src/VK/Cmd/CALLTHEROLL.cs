using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
using System.Text;

namespace Raldatro.EquipmentCommand.VK.Cmd
{
    /// <summary>
    /// 定位  *MG2500 or *VK2500#
    /// http://www.vkgps.com/
    /// </summary>
    class CALLTHEROLL:CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // The prefix is "VK" only for the exact MacName "VK"; every other value sends "MG".
            var type = "MG";
            if (parameters.GetExtend("MacName") == "VK") type = "VK";
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes("*" + type + "2011BE#"),
                CanReply = ReplyEnum.NO
            };
        }
    }

}
