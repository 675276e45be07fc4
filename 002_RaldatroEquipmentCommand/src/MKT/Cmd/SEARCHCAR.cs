/*
 * Builds a vehicle-search frame, code 0x20 0x02 with one zero byte as payload, leaving CanReply
 * and RespondCode at whatever CmdResultData sets by default.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.MKT.Cmd
{
    class SEARCHCAR : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(ParamData parameters)
        {
            Data.CmdResultData re = new Data.CmdResultData();
            re.Data = Raldatro.EquipmentCommand.MKT.Assembles.Assemble(parameters.Macid, new byte[] { 0x20, 0x02 }, new byte[1]);
            return re;
        }
    }
}
