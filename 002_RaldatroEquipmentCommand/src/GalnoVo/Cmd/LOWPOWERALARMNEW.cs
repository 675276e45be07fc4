/*
 * Sends "BATALM,OFF#" when Param.Data is exactly "OFF", and otherwise "BATALM,ON,<data>#",
 * expecting a reply with code 0x15.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// 低电量报警
    /// </summary>
    class LOWPOWERALARMNEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string data = "";
            string tempVal = parameters.Param.Data;
            if (tempVal == "OFF")
            {
                data = $"BATALM,OFF#";
            }
            else
            {
                // Any value other than "OFF" is taken as the ON setting, so "20" gives
                // "BATALM,ON,20#".
                data = $"BATALM,ON,{tempVal}#";
            }
            return new CmdResultData()
            {
                Data = Assembles.Assemble(data),
                RespondCode = new byte[] { 0x15 },
                CanReply=ReplyEnum.YES
            };
        }
    }
}
