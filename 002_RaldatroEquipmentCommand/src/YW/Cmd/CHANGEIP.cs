using Raldatro.EquipmentCommand.Text;
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.YW.Cmd
{
    /// <summary>
    /// 修改中心
    /// </summary>
    class CHANGEIP : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Only the exact "CL10" is lowered; other MacName values pass through unchanged.
            var Model = parameters.GetExtend("MacName");
            //YW宇卫CL12
            if (Model == "CL10") Model = "cl10";
            // GetParams must yield at least two entries, or indexing throws.
            string[] param = parameters.Param.GetParams();
            // param[0] and param[1] fill the fifth and sixth fields.
            string content = "AT+GTSRI=" + Model + ",3,,1," + param[0] + "," + param[1] + ",,0,,0,0,1,,,,FFFF$";

            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(content),
                CanReply = ReplyEnum.NO
            };
        }
    }

}
