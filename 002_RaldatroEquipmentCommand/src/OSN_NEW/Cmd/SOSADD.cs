/*
 * Turns "a,b" into "123456<a>1,<b>". Only when MacName is "P20" is a reply with code 0x66
 * expected. With fewer than two values, data[1] throws.
 */
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.OSN_NEW.Cmd
{
    class SOSADD : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            string[] data = parameters.Param.Data.Split(',');
            string macName = parameters.GetExtend("MacName");
            if (macName == "P20")
            {
                Data.CmdResultData cmdResult = new Data.CmdResultData();
                cmdResult.Data = Encoding.ASCII.GetBytes(string.Format("123456{0}{1},{2}", data[0], "1", data[1]));
                cmdResult.CanReply = Data.ReplyEnum.YES;
                cmdResult.RespondCode = new byte[] { 0x66 };
                return cmdResult;
            }
            else
            {
                return new Data.CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes(string.Format("123456{0}{1},{2}", data[0], "1", data[1])),
                    CanReply = Data.ReplyEnum.NO
                };
            }
        }
    }
}
