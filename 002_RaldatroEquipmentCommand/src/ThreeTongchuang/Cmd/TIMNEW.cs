/*
 * Passes a fixed combined keyword literal and Param.Data to Assembles.Assemble with CanReply set
 * to YES. The keyword is used exactly as written.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class TIMNEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            
            return new CmdResultData
            {
                Data = Assembles.Assemble(parameters.Macid, "SMS,wkmd123456", parameters.Param.Data), CanReply = ReplyEnum.YES
            };
        }
    }
}
