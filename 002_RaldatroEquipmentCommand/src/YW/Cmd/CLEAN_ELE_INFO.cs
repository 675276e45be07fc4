using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.YW.Cmd
{
    /// <summary>
    /// 清除电量信息
    /// </summary>
    class CLEAN_ELE_INFO : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Only the exact "CL10" is lowered; other MacName values pass through unchanged.
            var Model = parameters.GetExtend("MacName");
            //YW宇卫CL12
            if (Model == "CL10") Model = "cl10";
            // Same AT+GTRTO frame as the other queries, with subcommand 20; no reply is expected.
            string str = "AT+GTRTO="+ Model + ",20,,,,,,FFFF$";
           return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(str),
                CanReply = ReplyEnum.NO
            };
        }
    }

}
