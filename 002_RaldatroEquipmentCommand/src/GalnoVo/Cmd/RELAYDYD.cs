/*
 * Returns the fixed relay command "DYD#" regardless of parameters, with response code 21 set but
 * no reply expected.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class RELAYDYD : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData
            {
                Data =Assembles.Assemble("DYD#"),
                RespondCode = new byte[]{21},
                CanReply=ReplyEnum.NO
            };
        }
    }
}
