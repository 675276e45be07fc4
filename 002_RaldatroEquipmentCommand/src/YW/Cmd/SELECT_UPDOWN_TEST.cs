using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.YW.Cmd
{
    /// <summary>
    /// 设置GPR本地模式下采样时间
    /// </summary>
    class SELECT_UPDOWN_TEST:CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Only the exact "CL10" is lowered; other MacName values pass through unchanged.
            var Model = parameters.GetExtend("MacName");
            //YW宇卫CL12
            if (Model == "CL10") Model = "cl10";
            // This is a fixed command; no caller parameter is used.
            string str = "AT+GTGBC=" + Model + ",,,,,00B2,,,,,,,,,,,,1,,,,,,,,,,,,,,,,,FFFF$";
            return new CmdResultData
            {
               
                Data = Encoding.ASCII.GetBytes(str),
                CanReply = ReplyEnum.NO
            };
        }
    }

}
