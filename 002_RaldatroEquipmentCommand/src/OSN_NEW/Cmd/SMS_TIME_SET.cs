/*
 * Builds "123456L" followed by the parameter text unchanged, and marks it as expecting no reply.
 */
using System.Text;

namespace Raldatro.EquipmentCommand.OSN_NEW.Cmd
{
    class SMS_TIME_SET : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            string ct = parameters.Param.Data;
            return new Data.CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(string.Format("123456{0}{1}", "L", ct)),
                CanReply = Data.ReplyEnum.NO
            };
        }
    }
}
