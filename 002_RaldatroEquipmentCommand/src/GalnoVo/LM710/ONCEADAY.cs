/*
 * Builds the LM710 once-a-day work mode as plain ASCII "*HQ,<Macid>,WKMD,2#", the mode 2 form of
 * the WKMD command, with no reply expected.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.GalnoVo.LM710
{
    internal class ONCEADAY : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},WKMD,2#", parameters.Macid)),
                CanReply = ReplyEnum.NO
            };
        }
    }
}
