/*
 * Inserts Param.Data into the alarmmode AT+SMS line and expects a reply with code 0x15; for
 * example, "1" gives "AT+SMS=alarmmode,123456,12,1#".
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// 低电量报警
    /// </summary>
    class LOWPOWERALARM : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(string.Format("AT+SMS=alarmmode,123456,12,{0}#", parameters.Param.Data)),
                RespondCode = new byte[] { 0x15 },
                CanReply=ReplyEnum.YES
            };
        }
    }
}
