using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.YW.Cmd
{
    /// <summary>
    /// 关闭定位上传
    /// </summary>
    class OP_UPLOAD_LOCAL_MODE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Only the exact "CL10" is lowered; other MacName values pass through unchanged.
            var Model = parameters.GetExtend("MacName");
            //YW宇卫CL12
            if (Model == "CL10") Model = "cl10";
            // Param.Data goes in raw; the comma count fixes which field it lands in.
            string str = "AT+GTGBC="+ Model+ ",,,,,,,,,,,,,,,,,,,,"+ parameters.Param.Data +",,,,,,,,,,,,,,FFFF$";
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(str),
                CanReply = ReplyEnum.NO
            };
        }
    }

}
