/*
 * Formats the first three entries from GetParams into "COLLIDE,a,b,c#" and marks the command as
 * expecting no reply.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class COLLIDE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // GetParams must yield at least three entries, or reading index 2 throws.
            string[] paramStr = parameters.Param.GetParams();
            return new CmdResultData()
            {
                Data = Assembles.Assemble(string.Format("COLLIDE,{0},{1},{2}#", paramStr[0], paramStr[1], paramStr[2])),
                CanReply=ReplyEnum.NO
            };
        }
    }
}
