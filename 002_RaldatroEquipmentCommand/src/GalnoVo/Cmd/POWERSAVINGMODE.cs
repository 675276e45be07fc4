/*
 * Wraps the raw parameter text as "HALFMODE,<data>#" with code 21. No CanReply is set, so the
 * CmdResultData default applies.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class POWERSAVINGMODE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble($"HALFMODE,{parameters.Param.Data}#"),
                RespondCode = new byte[]{21}
            };
        }
    }
}
