using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 磁带设置
    /// </summary>
    internal class TAPE : CreateCommandAbstract
    {
        /// <summary>
        /// Recording setup; the time follows the parameter and is taken from UTC, not local time.
        /// </summary>
        public override CmdResultData Create(ParamData parameters)
        {
            if(parameters.GetExtend("MacName") == "AK6")
            {
                // AK6 sends the same bytes as other models but expects no reply.
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes($"*HQ,{parameters.Macid},SREC,{parameters.Param.Data},{DateTime.UtcNow.ToString("HHmmss")}#"),//字符串转化为数组
                    CanReply = Data.ReplyEnum.NO,
                };
            }
            else
            {
                // Other models wait for a reply containing SREC.
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes($"*HQ,{parameters.Macid},SREC,{parameters.Param.Data},{DateTime.UtcNow.ToString("HHmmss")}#"),//字符串转化为数组
                    CanReply = Data.ReplyEnum.YES,
                    RespondCode = Encoding.ASCII.GetBytes("SREC")
                };
            }


           
        }
    }
}
