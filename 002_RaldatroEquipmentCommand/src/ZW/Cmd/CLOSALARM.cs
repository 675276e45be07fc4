/*
 * Builds the ZW alarm-clear command 0x0B with an empty payload, marked as not replying while still
 * carrying reply code 0x0B.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ZW.Cmd
{
    /// <summary>
    /// 关闭报警[正威]
    /// </summary>
    internal class CLOSALARM : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData r = new CmdResultData();
            r.CanReply = ReplyEnum.NO;
            r.RespondCode = new byte[] { 0X0B };

            r.Data = MOSAIC.Mosaic(parameters.Macid, 0x0B, new byte[] { });
            return r;
        }
    }
}
