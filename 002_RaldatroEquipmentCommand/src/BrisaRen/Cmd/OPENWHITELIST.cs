/*
 * Sends AP27 with a one-letter payload chosen from the parameter. Both branches set CanReply to
 * YES, so a reply is always expected.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    /// <summary>
    /// 切换陀螺仪开关<para></para>
    ///ID + AP27+ ‘O’ （开）<para></para>
    ///ID + AP27 + ‘C’（关）<para></para>
    ///AP271<para></para>
    /// </summary>
    class OPENWHITELIST : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Only the exact string 1 selects C; any other value, including an empty string, sends
            // O.
            if (parameters.Param.Data != "1")
            {
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Macid, "AP27", "O"),
                    CanReply = ReplyEnum.YES
                };
            }
            else
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Macid, "AP27", "C"),
                    CanReply = ReplyEnum.YES
                };
        }
    }
}
