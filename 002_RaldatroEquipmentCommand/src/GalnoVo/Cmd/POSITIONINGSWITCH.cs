/*
 * Formats the first two GetParams entries into "FIXMODE,a,b#" and expects a reply with code 0x15;
 * for example, ("1","60") gives "FIXMODE,1,60#".
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// 定位开关
    /// </summary>
    class POSITIONINGSWITCH : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string[] paramStr = parameters.Param.GetParams();
            return new CmdResultData()
            {
                Data = Assembles.Assemble(string.Format($"FIXMODE,{paramStr[0]},{paramStr[1]}#")),
                RespondCode = new byte[] { 0x15 },
                CanReply=ReplyEnum.YES
            };
        }
    }
}
