/*
 * Sends the raw parameter after a fixed "autorec,123456," prefix, so "ON,10" gives
 * "autorec,123456,ON,10", with code 21 and a reply expected.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class VIBR : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            //AT+DF,123456789012,autorec,123456,ON,10#	打开防拆震动持续录音、直书30秒
            return new CmdResultData
            {
                Data = Assembles.Assemble($"autorec,123456,{parameters.Param.Data}"),
                RespondCode = new byte[]{21},
                CanReply = ReplyEnum.YES
            };
        }
    }
}
