/*
 * Builds the SIM alarm command with code 21 and a reply expected. "OFF" gives "SIMALM,OFF#", and
 * anything else is wrapped as "SIMALM,ON,<data>#", so "1" gives "SIMALM,ON,1#".
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class SIMALM : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string para = "";
            var items = parameters.Param.Data;
            if (items == "OFF")
            {
                para = $"SIMALM,OFF#";
            }
            else
            {
                para = $"SIMALM,ON,{items}#";
            }
            return new CmdResultData
            {
                Data = Assembles.Assemble(para),
                RespondCode = new byte[]{21},
                CanReply = ReplyEnum.YES
            };
        }
    }
}
