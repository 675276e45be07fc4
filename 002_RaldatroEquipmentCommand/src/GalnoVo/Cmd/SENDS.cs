/*
 * Passes the raw parameter text through as "SENDS,<data>#" with no response code or reply flag
 * set.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class SENDS : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData
            {
                Data = Assembles.Assemble($"SENDS,{parameters.Param.Data}#")
            };
        }
    }
}
