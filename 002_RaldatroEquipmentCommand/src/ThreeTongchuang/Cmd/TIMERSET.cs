/*
 * Sends Param.Data unchanged under keyword UPLOAD and leaves CanReply at its default, unlike
 * TIMERNEW, which asks for a reply.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class TIMERSET : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var p = parameters.Param.Data;
            
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "UPLOAD", parameters.Param.Data)
            };
        }
    }
}
