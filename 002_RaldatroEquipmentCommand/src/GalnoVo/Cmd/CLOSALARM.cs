/*
 * Produces the fixed "cancel#" command; no respond code or reply setting is given, so those fields
 * keep their defaults.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class CLOSALARM : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(string.Format("cancel#")),
            };
        }
    }
}
