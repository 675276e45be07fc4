/*
 * Returns the fixed relay command "HFYD#" without using parameters. Response code 21 is set while
 * CanReply is NO.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class RELAYHFYD : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData
            {
                Data =Assembles.Assemble("HFYD#"),
                RespondCode = new byte[]{21},
                CanReply=ReplyEnum.NO
            };
        }
    }
}
