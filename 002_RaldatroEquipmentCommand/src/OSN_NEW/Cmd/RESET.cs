/*
 * Builds the text command "123456T". When the MacName extend value is "P20", a reply with code
 * 0x66 is expected. For any other value, no reply is expected.
 */
using System.Text;

namespace Raldatro.EquipmentCommand.OSN_NEW.Cmd
{
    class RESET : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            string macName = parameters.GetExtend("MacName");
            if (macName == "P20")
            {
                Data.CmdResultData cmdResult = new Data.CmdResultData();
                cmdResult.Data = Encoding.ASCII.GetBytes(string.Format("123456{0}", "T"));
                cmdResult.CanReply = Data.ReplyEnum.YES;
                cmdResult.RespondCode = new byte[] { 0x66 };
                return cmdResult;
            }
            else
            {
                return new Data.CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes(string.Format("123456{0}", "T")),
                    CanReply = Data.ReplyEnum.NO
                };
            }
            
            
        }
    }
}
