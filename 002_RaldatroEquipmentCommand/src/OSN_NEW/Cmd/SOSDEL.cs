/*
 * Builds "123456" plus the parameter plus "0". Only when MacName is "P20" is a reply with code
 * 0x66 expected. Otherwise no reply is expected.
 */
using System.Text;

namespace Raldatro.EquipmentCommand.OSN_NEW.Cmd
{
    class SOSDEL : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            string ct = parameters.Param.Data;
            string macName = parameters.GetExtend("MacName");
            if (macName == "P20")
            {
                Data.CmdResultData cmdResult = new Data.CmdResultData();
                cmdResult.Data = Encoding.ASCII.GetBytes(string.Format("123456{0}{1}", ct, "0"));
                cmdResult.CanReply = Data.ReplyEnum.YES;
                cmdResult.RespondCode = new byte[] { 0x66 };
                return cmdResult;
            }
            else
            {
                return new Data.CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes(string.Format("123456{0}{1}", ct, "0")),
                    CanReply = Data.ReplyEnum.NO
                };
            }
        }
    }
}
