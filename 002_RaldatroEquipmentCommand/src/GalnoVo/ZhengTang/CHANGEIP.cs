/*
 * Builds the server change command "SERVER,2,<param>#", framed with Assembles.Assemble. It passes
 * the parameter data through as given and expects no reply.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.ZhengTang
{
    internal class CHANGEIP : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData
            {
                Data = Assembles.Assemble(string.Format("SERVER,2,{0}#", parameters.Param.Data)),
                CanReply = ReplyEnum.NO
            };
        }
    }
}
