/*
 * Sends the parameter unchanged as the YJ01 body and, unlike the plain pass-through builders, sets
 * CanReply to YES.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    class ALARMSWITCH : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string value = parameters.Param.Data;

            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "YJ01", value),
                CanReply = ReplyEnum.YES
            };
        }
    }
}
