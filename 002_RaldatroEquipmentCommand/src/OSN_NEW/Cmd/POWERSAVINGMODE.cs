/*
 * Builds "123456SP<param>". Only when the MacName extend value is exactly "P20" is a reply
 * expected, with code 0x66. In every other case, including a missing value, no reply is expected.
 */
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.OSN_NEW.Cmd
{
    class POWERSAVINGMODE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string ct = parameters.Param.Data;
            string macName = parameters.GetExtend("MacName");
            if (macName == "P20")
            {
                CmdResultData cmdResult = new CmdResultData();
                cmdResult.Data = Encoding.ASCII.GetBytes(string.Format("123456{0}{1}", "SP", ct));
                cmdResult.CanReply = ReplyEnum.YES;
                cmdResult.RespondCode = new byte[] { 0x66 };
                return cmdResult;
            }
            else
            {
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes(string.Format("123456{0}{1}", "SP", ct)),
                    CanReply = ReplyEnum.NO
                };
            }
            
        }
    }
}
