/*
 * Builds the ZW device-reset command 0x06 with an empty payload and reply code 0x06; MOSAIC adds
 * the header, id, checksum and terminator.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ZW.Cmd
{
    /// <summary>
    /// 车载机复位[正威]
    /// </summary>
    internal class RESET : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData r = new CmdResultData();
            r.CanReply = ReplyEnum.YES;
            r.RespondCode = new byte[] { 0X06 };
            r.Data = MOSAIC.Mosaic(parameters.Macid, 0x06, new byte[] { });
            return r;
        }
    }
}
