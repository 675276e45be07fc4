/*
 * Sends Param.Data under keyword UPLOAD with CanReply set to YES. It matches TIMERSET except for
 * that reply flag.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class TIMERNEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var p = parameters.Param.Data;
            
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "UPLOAD", parameters.Param.Data),CanReply = ReplyEnum.YES
            };
        }
    }
}
