/*
 * Builds the fixed text command "123456G" that expects a reply with response code 0x77. The
 * parameters are not read.
 */
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.OSN_NEW.Cmd
{
    class PARAM : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData cmdResult = new CmdResultData();            
            cmdResult.Data = Encoding.ASCII.GetBytes(string.Format("123456{0}", "G"));
            cmdResult.CanReply = ReplyEnum.YES;
            cmdResult.RespondCode = new byte[] { 0x77 };
            return cmdResult;
        }
    }
}
