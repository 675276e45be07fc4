/*
 * Sends the same 0x8500 message as the single-byte form, but the body is the parsed control byte
 * followed by 0x00, two bytes in all.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    class VEHICLECONTROLNEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData cmd = new CmdResultData();
            cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x85, 0x00 }, new byte[] { byte.Parse(parameters.Param.Data),0x00 });
            return cmd;
        }
    }
}
