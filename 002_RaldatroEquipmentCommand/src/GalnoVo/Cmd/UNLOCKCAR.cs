/*
 * Returns the fixed command "HFYD,000000#", ignoring parameters, with no response code and
 * CanReply set to NO.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class UNLOCKCAR : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            //AT+HE,123456,HFYD,000000#    解除继电器异动解锁禁行
            return new CmdResultData
            {
                Data = Assembles.Assemble("HFYD,000000#"),
                CanReply=ReplyEnum.NO
            };
        }
    }
}
