/*
 * Sends one of two switch-on commands, chosen by the MacName extension.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 传感器开关
    /// </summary>
    class GPSON : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var MacName = parameters.GetExtend("MacName");
            // This 100DS text is built before the switch, whichever branch runs. It carries no
            // device id, no time and no # terminator.
            var temp = $"power,123456,1";

            switch (MacName)
            {
                case "100DS":
                    return new CmdResultData() { Data = Encoding.ASCII.GetBytes(temp) };
                // Every other name gets an OPEN frame with the device id and Assembles.GetTime,
                // marked as expecting no reply.
                default:
                    var text = $"*HQ,{parameters.Macid},OPEN,{Assembles.GetTime}#";
                    return new CmdResultData() { Data = Encoding.ASCII.GetBytes(text), CanReply = ReplyEnum.NO };
            }

        }
    }
}
