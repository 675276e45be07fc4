/*
 * Sends message 0x8500 whose body is one byte parsed as decimal from parameters.Param.Data.
 * byte.Parse throws outside 0–255 or on non-numeric input.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    class VEHICLECONTROL : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData cmd = new CmdResultData();
            cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x85, 0x00 }, new byte[] { byte.Parse(parameters.Param.Data) });
            return cmd;
        }
    }
}
