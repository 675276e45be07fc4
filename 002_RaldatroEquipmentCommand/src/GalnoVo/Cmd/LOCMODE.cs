/*
 * Wraps Param.Data as "TIMINGMODE,<data>#" and expects a reply with respond code 0x35, unlike the
 * 0x15 used by most of these commands and the 0x36 in AUTO_LOCMODE.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// 定时定位
    /// </summary>
    class LOCMODE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string data="";
            data = $"TIMINGMODE,{parameters.Param.Data}#";//定时定位模式
            return new CmdResultData()
            {
                Data = Assembles.Assemble(data),
                RespondCode = new byte[] { 0x35 },
                CanReply=ReplyEnum.YES
            };
        }
    }
}
