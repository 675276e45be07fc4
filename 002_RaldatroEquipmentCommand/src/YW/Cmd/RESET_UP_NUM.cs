using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.YW.Cmd
{
    /// <summary>
    /// 清除上传次数
    /// </summary>
    class RESET_UP_NUM : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Only the exact "CL10" is lowered; other MacName values pass through unchanged.
            var Model = parameters.GetExtend("MacName");
            //YW宇卫CL12
            if (Model == "CL10") Model = "cl10";
            // Only one field is set, to 0; the comma count fixes its position.
            string str = "AT+GTGBC="+ Model + ",,,,,,,,,,,,,,,,,,,,,,,,,,0,,,,,,,,FFFF$";
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(str),
                CanReply = ReplyEnum.NO
            };
        }
    }

}
