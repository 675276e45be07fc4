/*
 * Sends the raw parameter text as "JC,<data>#", so "1" becomes "JC,1#", with response code 21 and
 * a reply expected.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// 一键通话
    /// </summary>
    class SETCALL : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData
            {
                Data = Assembles.Assemble($"JC,{parameters.Param.Data}#"),
                RespondCode = new byte[] { 21 },
                CanReply = ReplyEnum.YES
            };
        }
    }
}
