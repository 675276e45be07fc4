using Raldatro.EquipmentCommand.Text;
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.VK.Cmd
{
    /// <summary>
    /// 重启设备
    /// </summary>
    class RESET:CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var type = "MG";
            if (parameters.GetExtend("MacName") == "VK") type = "VK";
            // The prefix is "VK" only for the exact MacName "VK"; no reply is expected.
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes("*" + type + "2001BA0#"),
                CanReply = ReplyEnum.NO
            };
        }
    }

}
