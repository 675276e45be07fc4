/*
 * Sends the caller's parameter string unchanged as the AV05 payload and marks the result as
 * expecting no reply. JAMMERPWD, by contrast, leaves CanReply at its default.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    /// <summary>
    /// 干扰设备电源控制开关
    /// (ID + AV05+数据包)
    /// </summary>
    class JAMMERCLOSE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            StringData param = parameters.Param;
            return new CmdResultData()
            {
                CanReply = ReplyEnum.NO,
                Data = Assembles.Assemble(parameters.Macid, "AV05", param.Data)
            };
        }
    }
}
