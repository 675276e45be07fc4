/*
 * Builds the fixed text command "123456W0" and marks it as expecting no reply. The parameters are
 * not read.
 */
using System.Text;

namespace Raldatro.EquipmentCommand.OSN_NEW.Cmd
{
    class RUN_ALARM_CLOSE : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            return new Data.CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(string.Format("123456{0}", "W0")),
                CanReply = Data.ReplyEnum.NO
            };
        }
    }
}
