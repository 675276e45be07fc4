using Raldatro.EquipmentCommand.Text;
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.YW.Cmd
{
    /// <summary>
    /// 重启硬件
    /// </summary>
    class RESET : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Only the exact "CL10" is lowered; other MacName values pass through unchanged.
            var Model = parameters.GetExtend("MacName");
            //YW宇卫CL12
            if (Model == "CL10") Model = "cl10";
            // Sends the reset subcommand 3; no reply is expected because the device restarts.
            string str = "AT+GTRTO="+ Model + ",3,,,,,,FFFF$";
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(str),
                CanReply = ReplyEnum.NO
            };
        }
    }

}
