/*
 * Returns the fixed "MINDMODE#" command whatever the input, expecting a reply whose respond code
 * is 0x36 rather than the 0x15 most of these commands use.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// 自动时间段定位
    /// </summary>
    class AUTO_LOCMODE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string data = "MINDMODE#";
            return new CmdResultData()
            {
                Data = Assembles.Assemble(data),
                RespondCode = new byte[] { 0x36 },
                CanReply=ReplyEnum.YES
            };
        }
    }
}
