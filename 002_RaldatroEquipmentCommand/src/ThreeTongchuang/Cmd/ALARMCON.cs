/*
 * Sends Param.Data after a fixed SMS command string with CanReply YES; the frame length includes
 * that whole command string.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class ALARMCON : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData
            {
                Data = Assembles.Assemble(parameters.Macid, "SMS,alarm123456", parameters.Param.Data),
                CanReply = ReplyEnum.YES
            };
        }
    }
}
