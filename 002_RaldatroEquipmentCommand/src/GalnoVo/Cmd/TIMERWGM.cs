/*
 * Builds a full "AT+SMS=interval,123456,a,b#" string from the first two parameters, e.g. 120 and
 * 60. It passes the string through Assemble with code 21 and a reply expected.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class TIMERWGM : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            //AT+SMS=interval,123456789012,120,60#   打开设备心跳功能
            //AT+SMS=reportinterval,120#   打开设备状态回复功能
            return new CmdResultData
            {
                Data = Assembles.Assemble($"AT+SMS=interval,123456,{parameters.Param.GetParams()[0]},{parameters.Param.GetParams()[1]}#"),
                RespondCode = new byte[]{21},
                CanReply = ReplyEnum.YES
            };
        }
    }
}
