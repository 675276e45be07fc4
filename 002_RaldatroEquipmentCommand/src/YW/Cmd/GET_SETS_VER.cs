using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.YW.Cmd
{
    /// <summary>
    /// 查询硬件软件版本
    /// </summary>
    class GET_SETS_VER : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Only the exact "CL10" is lowered; other MacName values pass through unchanged.
            var Model = parameters.GetExtend("MacName");
            //YW宇卫CL12
            if (Model == "CL10") Model = "cl10";
            string str = "AT+GTRTO="+ Model + ",9,,1,,,,FFFF$";
            // The version reply is matched by "GTALS", like the config queries.
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(str),
                CanReply = ReplyEnum.YES,
                 RespondCode = Encoding.ASCII.GetBytes("GTALS")
            };
        }
    }

}
